/*
 * Tests the level scene's scripts: the ball's scoring on a trigger hit in each game mode,
 * parenting the ball to a wheel, targets moving along a path, the bull's-eye spawner, labels that
 * follow an object on screen, and timed removal. Ball builds a ball with every object its hit
 * handling touches and runs one frame so its start-up has run. Hit fakes the physics trigger with
 * a tagged collider and returns the score text. The tag gives the hit's value: a number is its
 * points, centro is the centre worth 50, and an x tag is a multiplier digit followed by the base
 * points.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTests : SceneTest {

	// The ball as Level1 holds it, in a level of the given mode, after its first frame.
	static colliders Ball (int mode, int level = 1) {
		// The static flags and totals outlive the scene objects, so they are reset here. This lets
		// one test build several balls that each score from 0.
		Engine.Clear ();
		colliders.toco = false;
		LevelManager.totalGoals = LevelManager.puntosaEliminar = 0;
		LevelData data = Make<LevelData> ("LevelData");
		data.SelectedGameMode = mode;
		data.LevelInt = level;
		colliders ball = Make<colliders> ("Ball");
		// The nonzero velocity makes the stop after a hit visible in the asserts.
		ball.gameObject.AddComponent<Rigidbody> ().velocity = new Vector3 (0, 3, 9);
		ball.transform.position = new Vector3 (1, 2, 9);
		ball.balon = ball.gameObject;
		ball.textoscore = Make<Text> ("Score").gameObject;
		ball.texto50 = new GameObject ("50");
		ball.textodiana = new GameObject ("Diana");
		ball.negro = new GameObject ("Negro");
		ball.texto2x = new GameObject ("2x");
		ball.texto3x = new GameObject ("3x");
		ball.ruleta = new GameObject ("Ruleta");
		ball.ruletaDificil = new GameObject ("RuletaDificil");
		// Both wheels sit at (0,0,10). Because SetParent keeps the world position, the ball stays
		// at (1,2,9) once it is parented to a wheel.
		ball.ruleta.transform.position = ball.ruletaDificil.transform.position = new Vector3 (0, 0, 10);
		ball.particles = Make<ParticleSystem> ("Hit");
		ball.particlex2 = Make<ParticleSystem> ("CentreHit");
		Frames (1);
		return ball;
	}

	static string Hit (colliders ball, string tag) {
		// The flag is set first so the assert shows that the hit clears it.
		Shoot._isShooting = true;
		Collider target = Make<Collider> ("Target");
		target.gameObject.tag = tag;
		// Calling OnTriggerEnter directly stands in for the physics engine reporting the hit.
		ball.OnTriggerEnter (target);
		Assert.False (Shoot._isShooting);
		return ball.textoscore.GetComponent<Text> ().text;
	}

	[Fact]
	public void APlainHitScoresOnceAndStopsTheBallWhereItHit () {
		colliders ball = Ball (0);
		Assert.Equal ("+7", Hit (ball, "7"));
		Assert.Equal (7, LevelManager.totalGoals);
		Assert.True (ball.textoscore.activeSelf);
		// The hit effect's copy is parented to the ball.
		Assert.Same (ball.transform, GameObject.Find ("Hit(Clone)").transform.parent);
		Rigidbody body = ball.GetComponent<Rigidbody> ();
		Assert.Equal (new Vector3 (0, 0, 0), body.velocity);
		Assert.Equal (RigidbodyConstraints.FreezeAll, body.constraints);
		Assert.True (body.isKinematic);
		Assert.Null (ball.transform.parent);
		// A second hit in the same shot adds nothing: the total stays 7.
		Hit (ball, "20");
		Assert.Equal (7, LevelManager.totalGoals);
	}

	[Fact]
	public void CentreAndMultiplierHitsShowTheirTextsUntilTheShotIsOver () {
		colliders ball = Ball (0);
		Assert.Equal ("+50", Hit (ball, "centro"));
		Assert.Equal (50, LevelManager.totalGoals);
		Assert.True (ball.textodiana.activeSelf && ball.texto50.activeSelf && ball.negro.activeSelf);
		Assert.Same (ball.transform, GameObject.Find ("CentreHit(Clone)").transform.parent);
		Assert.Null (GameObject.Find ("Hit(Clone)"));
		Frames (1);
		Assert.True (ball.texto50.activeSelf);
		// Clearing toco stands in for the end of the shot; on the next frame the centre texts
		// hide.
		colliders.toco = false;
		Frames (1);
		Assert.False (ball.texto50.activeSelf || ball.negro.activeSelf);

		ball = Ball (0);
		// x27 is 2 × 7 = 14, shown with a space after the sign, and only the 2x text appears.
		Assert.Equal ("+ 14", Hit (ball, "x27"));
		Assert.Equal (14, LevelManager.totalGoals);
		Assert.True (ball.texto2x.activeSelf);
		Assert.False (ball.texto3x.activeSelf);

		ball = Ball (0);
		// x320 is 3 × 20 = 60, and only the 3x text appears.
		Assert.Equal ("+ 60", Hit (ball, "x320"));
		Assert.Equal (60, LevelManager.totalGoals);
		Assert.True (ball.texto3x.activeSelf);
		Assert.False (ball.texto2x.activeSelf);
	}

	[Fact]
	public void CountdownModesTakeThePointsOff () {
		// In countdown modes the points go into puntosaEliminar as negatives, and totalGoals stays
		// 0. Each new Ball resets the counter, so it holds -50, not -55, and then -6 for x32 (3 ×
		// 2).
		Assert.Equal ("-5", Hit (Ball (9), "5"));
		Assert.Equal (-5, LevelManager.puntosaEliminar);
		Assert.Equal ("-50", Hit (Ball (13), "centro"));
		Assert.Equal (-50, LevelManager.puntosaEliminar);
		Hit (Ball (14), "x32");
		Assert.Equal (-6, LevelManager.puntosaEliminar);
		Assert.Equal (0, LevelManager.totalGoals);
	}

	[Fact]
	public void BullseyeAndCricketScoreOnlyTheirOwnTargets () {
		colliders ball = Ball (10);
		Hit (ball, "5");
		Assert.Equal (0, LevelManager.totalGoals);
		Assert.Equal ("+50", Hit (Ball (10), "DIANAA"));
		Assert.Equal (50, LevelManager.totalGoals);

		// puntosactuales is set once because Ball does not reset it. In cricket only that number
		// scores: "5" gives 0, "4" gives 4, x24 gives 2 × 4 = 8, and x34 gives 3 × 4 = 12.
		LevelManager.puntosactuales = 4;
		string[] tags = { "5", "4", "x24", "x34" };
		int[] points = { 0, 4, 8, 12 };
		for (int i = 0; i < tags.Length; i++) {
			Hit (Ball (16), tags [i]);
			Assert.Equal (points [i], LevelManager.totalGoals);
		}
	}

	[Fact]
	public void WheelModesCarryTheBallOnTheWheelOfItsLevel () {
		// Mode 7 on level 35 puts the ball on ruleta, and mode 15 on level 36 puts it on
		// ruletaDificil.
		colliders ball = Ball (7, 35);
		Hit (ball, "3");
		Assert.Same (ball.ruleta.transform, ball.transform.parent);
		Assert.Equal (new Vector3 (1, 2, 9), ball.transform.position);
		ball = Ball (15, 36);
		Hit (ball, "3");
		Assert.Same (ball.ruletaDificil.transform, ball.transform.parent);
	}

	static pathfollower Follower (int mode) {
		Make<LevelData> ("LevelData").SelectedGameMode = mode;
		pathfollower follower = Make<pathfollower> ("Target");
		follower.speed = 2;
		// The path points are bare transforms at (8,0,0) and (8,8,0).
		follower.path = new[] { new Vector3 (8, 0, 0), new Vector3 (8, 8, 0) }.Select (p => { Transform point = new GameObject ("Point").transform; point.position = p; return point; }).ToArray ();
		return follower;
	}

	[Fact]
	public void MovingTargetsLoopTheirPathInTheirModesOnly () {
		pathfollower follower = Follower (11);
		// After three frames the target is at (7,0,0) and still heads for point 0; on the fourth
		// it turns to point 1. Within 20 more frames it comes back to point 0.
		Frames (3);
		Assert.Equal (new Vector3 (7, 0, 0), follower.transform.position);
		Assert.Equal (0, follower.currentpoint);
		Frames (1);
		Assert.Equal (1, follower.currentpoint);
		int frames = 0;
		while (follower.currentpoint == 1 && frames++ < 20) {
			Frames (1);
		}
		Assert.Equal (0, follower.currentpoint);
		// Log captures what Engine.DrawGizmos writes, including a radius-1 sphere at the second
		// point.
		Assert.Contains ("Gizmos.DrawSphere (8.00, 8.00, 0.00) radius 1", Log (Engine.DrawGizmos));

		Engine.Clear ();
		follower = Follower (9);
		// In mode 9 the target does not move and stays at the origin.
		Frames (3);
		Assert.Equal (new Vector3 (0, 0, 0), follower.transform.position);
	}

	[Fact]
	public void BullseyeModeSpawnsATargetEverySpawnTime () {
		Make<LevelData> ("LevelData").SelectedGameMode = 10;
		SpawnDianas spawner = Make<SpawnDianas> ("Spawner");
		spawner.spawntime = 0.5f;
		spawner.DIANA = new GameObject ("DIANA");
		spawner.SpawnPoints = new[] { new GameObject ("A").transform, new GameObject ("B").transform };
		spawner.SpawnPoints [1].position = new Vector3 (3, 1, 0);
		// With a spawn time of 0.5 nothing appears in two frames and a copy appears on the third.
		// Renaming that copy lets the next Find see only a new one, which appears two frames later
		// at point A (the origin) or point B (3,1,0).
		Frames (2);
		Assert.Null (GameObject.Find ("DIANA(Clone)"));
		Frames (1);
		GameObject first = GameObject.Find ("DIANA(Clone)");
		Assert.Contains (spawner.SpawnPoints, p => p.position.Equals (first.transform.position));
		first.name = "First";
		Frames (1);
		Assert.Null (GameObject.Find ("DIANA(Clone)"));
		Frames (1);
		Assert.NotNull (GameObject.Find ("DIANA(Clone)"));

		Engine.Clear ();
		Make<LevelData> ("LevelData").SelectedGameMode = 4;
		Make<SpawnDianas> ("Spawner").DIANA = new GameObject ("DIANA");
		// In mode 4 nothing spawns, even after four frames.
		Frames (4);
		Assert.Null (GameObject.Find ("DIANA(Clone)"));
	}

	[Fact]
	public void LabelsFollowTheirObjectOnScreen () {
		Camera camera = Make<Camera> ("Main Camera");
		camera.gameObject.tag = "MainCamera";
		camera.transform.position = new Vector3 (1, 1, -10);
		followcanvas label = Make<followcanvas> ("Label");
		label.trackObject = new GameObject ("Player");
		label.trackObject.transform.position = new Vector3 (3, 2, 0);
		label.offset = new Vector3 (0, 50, 0);
		Frames (1);
		// With the camera at (1,1,-10), the player at (3,2,0) is (2,1,10) from it. At 100 pixels a
		// unit that maps to (200,100,10), and the (0,50,0) offset makes (200,150,10).
		Assert.Equal (new Vector3 (200, 150, 10), label.transform.position);
	}

	[Fact]
	public void TimedObjectsGoIntervalSecondsAfterTheirStart () {
		Make<DestroyObject> ("Effect").interval = 1f;
		// An interval of 1 keeps the object through four frames; it is gone after the fifth.
		Frames (4);
		Assert.NotNull (GameObject.Find ("Effect"));
		Frames (1);
		Assert.Null (GameObject.Find ("Effect"));
	}
}
