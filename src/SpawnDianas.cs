/*
 * Only in game mode 10, clones DIANA every spawntime seconds at a randomly chosen spawn point.
 */
using UnityEngine;
public class SpawnDianas : MonoBehaviour
{
    public float spawntime = 1.5f;
    public Transform[] SpawnPoints;
    public LevelData DataContainer;
    public GameObject DIANA;
    void Start()
    {
        // Without a LevelData object, the inspector-assigned DataContainer is kept.
        if (GameObject.Find("LevelData") != null)
        {
            DataContainer = GameObject.Find("LevelData").GetComponent<LevelData>();
        }
        if (DataContainer.SelectedGameMode == 10)
        {
            InvokeRepeating("SpawnDiana", spawntime, spawntime);
        }
    }
    void Update()
    {
        
    }
    void SpawnDiana()
    {
        // Integer Random.Range excludes the maximum, so the index stays within the array.
        int randomIndex = Random.Range(0, SpawnPoints.Length);
        Instantiate(DIANA, SpawnPoints[randomIndex].position, SpawnPoints[randomIndex].rotation);
    }
}
