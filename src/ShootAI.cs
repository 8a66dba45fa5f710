/*
 * A behaviour that declares no members of its own.
 */
using UnityEngine;

public class ShootAI : MonoBehaviour {

}
