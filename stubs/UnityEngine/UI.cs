// Stand-in for Unity's UI package (UnityEngine.UI), which can't be had here: the widgets the
// game's scripts read and set. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1);
		public float fillAmount { get; set; } = 1;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Slider : MonoBehaviour
	{
		public float value { get; set; }
	}
}

// Stand-in for Unity's UnityEngine.SceneManagement: GamePlay_Script imports the namespace and
// loads its scenes through Application.LoadLevel, so the namespace holds only its class name.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
