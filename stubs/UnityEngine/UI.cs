// Stand-in for the Unity engine: the UI components the game's scripts set.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public float fillAmount = 1f;
	}

	public class Button : Component {
		public bool interactable = true;
	}
}
