/*
 * Static score counters that the ball's hit handling updates and the tests reset between shots.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public static int totalGoals;
	public static int puntosactuales;
	public static int puntosaEliminar;
}
