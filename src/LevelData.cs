/*
 * Holds one level's settings (mode, shot limit, medal requirements and rewards, best score, life
 * cost, checkpoint) on a GameObject kept across scene loads, which LevelDetails reads through
 * GameObject.Find("LevelData").
 */
using UnityEngine;

public class LevelData : MonoBehaviour {

	public int SelectedGameMode;
	public int LevelInt;
	public bool IsTimer;
    
    public bool IsPoints;
    public bool inversa;


	public int MaxShots ;
	
	public int GoldRew;
	public int SilverRew;
	public int BronzeRew;
	
	public int GoldReq;
	public int SilverReq;
	public int BronzeReq;

	public int Best;
	public int Cost;

    public int topCountDown;
    
    public int numerosCricket;
    
    public float[] Upgrades;

    
    
    public bool isWallKick;
    
    public int GKLevel;
    
    public int checkpointnumber;
    
    public bool DianaMobile;
    
	// Use this for initialization
	void Start () {
		// Keeps these settings alive when the next scene loads.
		DontDestroyOnLoad(transform.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
