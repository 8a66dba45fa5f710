using UnityEngine;

public class DestroyObject : MonoBehaviour {

	public float interval;

	// Use this for initialization
	void Start () {

		// The object is destroyed after interval seconds, counted from Start.
		Destroy (gameObject, interval);

	}
	
	// Update is called once per frame
	void Update () {

		Debug.Log (string.Empty + interval);

	}
}
