// Stand-in for Unity's UI (UnityEngine.UI): Graphic, Image, Text, InputField. They keep the
// values set on them and draw nothing.

namespace UnityEngine.UI
{
	/// <summary>Base of the drawn UI elements.</summary>
	public class Graphic : MonoBehaviour
	{
		/// <summary>Its colour.</summary>
		public virtual Color color { get; set; } = new Color(1f, 1f, 1f);
	}

	/// <summary>A UI image.</summary>
	public class Image : Graphic
	{
		/// <summary>Its picture.</summary>
		public Sprite sprite { get; set; }
	}

	/// <summary>A UI text.</summary>
	public class Text : Graphic
	{
		/// <summary>Its text.</summary>
		public virtual string text { get; set; } = "";
		/// <summary>Its font size.</summary>
		public int fontSize { get; set; } = 14;
	}

	/// <summary>A text box the player types into.</summary>
	public class InputField : MonoBehaviour
	{
		/// <summary>Its text.</summary>
		public string text { get; set; } = "";
	}
}
