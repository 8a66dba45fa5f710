// Stand-in for the Unity engine: the name of the scene that was loaded last.
namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name { get; internal set; }
	}

	public static class SceneManager {
		internal static Scene active;

		public static Scene GetActiveScene () {
			return active;
		}
	}
}
