/*
 * Holds shot tuning values and a static flag that a scoring hit clears.
 */
using UnityEngine;

public class Shoot : MonoBehaviour {

	public static bool _isShooting;

	public float _speedMax;
	public float _speedMin;
	public float factorLeftRightMultiply;
	public float _distanceMinX;
	public float _distanceMaxX;
}
