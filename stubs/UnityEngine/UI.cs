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
		float current;
		public SliderEvent onValueChanged = new SliderEvent();

		/// <summary>Raises onValueChanged when the value changes, as the scene's wiring expects.</summary>
		public float value
		{
			get { return current; }
			set { if (value != current) { current = value; onValueChanged.Invoke(value); } }
		}

		public class SliderEvent
		{
			System.Action<float> listeners;
			public void AddListener(System.Action<float> call) { listeners += call; }
			public void Invoke(float value) { if (listeners != null) listeners(value); }
		}
	}
}

// Stand-in for Unity's UnityEngine.SceneManagement: GamePlay_Script imports the namespace and
// loads its scenes through Application.LoadLevel, so the namespace holds only its class name.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
