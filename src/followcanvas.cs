/*
 * Each frame, places this object at trackObject's screen position plus offset.
 */
using UnityEngine;
public class followcanvas : MonoBehaviour {
    public GameObject trackObject;
    public Vector3 offset;
    void Update() {
        gameObject.transform.position = Camera.main.WorldToScreenPoint(trackObject.transform.position) + offset;
    }
}
