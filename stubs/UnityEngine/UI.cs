// Stand-in for Unity's UI: a text and a button, with nothing drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Button : Behaviour
	{
	}
}
