// Stand-in for Unity's uGUI (UnityEngine.UI): components that hold their state; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Marks the root of a uGUI tree.
	public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;

		public Image image { get { return GetComponent<Image>(); } }
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();

			public void AddListener(Action call) { listeners.Add(call); }
			public void Invoke() { foreach (Action call in listeners) call(); }
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Slider : Selectable
	{
		public float value;
	}
}
