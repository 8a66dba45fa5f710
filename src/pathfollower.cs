/*
 * In game modes 8, 11, 14 and 15, moves the object toward the current path point each physics
 * step, advances to the next point within reachDist, and wraps after the last point.
 */
using UnityEngine;
public class pathfollower : MonoBehaviour
{
	public Transform[] path;
    public LevelData DataContainer;
    public float speed = 5f;
    public float reachDist = 1f;
    public int currentpoint = 0;
	void Start () 
	{
		if (GameObject.Find("LevelData") != null)
        {
            DataContainer = GameObject.Find("LevelData").GetComponent<LevelData>();
        }
	}
    void FixedUpdate()
    {
        if(DataContainer.SelectedGameMode == 8 || DataContainer.SelectedGameMode == 11 || DataContainer.SelectedGameMode == 15 || DataContainer.SelectedGameMode == 14)
        {
            Vector3 dir = path[currentpoint].position - transform.position;
            // The step is proportional to the remaining distance, so the object slows near each
            // point: distance 4, speed 5 and a 0.02 step give a 0.4 move.
            this.transform.position += dir * Time.deltaTime * speed;

            if (dir.magnitude <= reachDist)
            {
                currentpoint++;
            }

            if (currentpoint >= path.Length)
            {
                currentpoint = 0;
            }
        }
    }
    void OnDrawGizmos()
    {
        if (path.Length > 0)
        {
            for(int i = 0; i < path.Length; i++)
            {
                Gizmos.DrawSphere(path[i].position, reachDist);
            }
        }
    }
}
