// Stand-in for the GAui UI animation component: it plays no animation, it keeps whether the element
// is moved in or out and whether its idle scale loop runs. The element stays active either way.
using UnityEngine;

public class GAui : MonoBehaviour {

	public bool movedIn;
	public bool scaleLoop;
	public bool scaling;

	public void MoveIn () {
		movedIn = true;
	}

	public void MoveOut () {
		movedIn = false;
	}

	public void Anim_Idle_ScaleLoop (int loopTimes) {
		scaleLoop = true;
	}

	public void Anim_Idle_StopScaleLoop () {
		scaleLoop = false;
	}

	// Applies the loop that was turned on or off to the element.
	public void ScaleLoopUpdate () {
		scaling = scaleLoop;
	}
}
