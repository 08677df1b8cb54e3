// Stand-in for NGUI's UILabel (plain: keeps its text and style; a change of text is printed as the screen would show it)
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
	}

	public enum Overflow
	{
		ShrinkContent,
		ClampContent,
		ResizeFreely,
		ResizeHeight,
	}

	static Object _defaultFont;

	[SerializeField] string _text = "";
	[SerializeField] Object _font;
	[SerializeField] int _fontSize = 16;
	[SerializeField] Effect _effectStyle;
	[SerializeField] Color _effectColor = Color.black;
	[SerializeField] Vector2 _effectDistance = new Vector2(1f, 1f);
	[SerializeField] Color _gradientTop = Color.white;
	[SerializeField] Color _gradientBottom = new Color(0.7f, 0.7f, 0.7f);
	[SerializeField] Overflow _overflowMethod;

	public string text
	{
		get { return _text; }
		set
		{
			if (_text == value)
				return;
			_text = value;
			StandIn.Print("label " + gameObject.name + ": " + _text);
		}
	}

	public Object ambigiousFont
	{
		get
		{
			// A label with no font gets one shared placeholder object here; NGUI's ambigiousFont
			// gives null when neither a bitmap nor a dynamic font is set.
			if ((object)_font == null)
			{
				if ((object)_defaultFont == null)
					_defaultFont = new Object { name = "Font" };
				_font = _defaultFont;
			}
			return _font;
		}
		set { _font = value; }
	}

	public int fontSize
	{
		get { return _fontSize; }
		set { _fontSize = value; }
	}

	public Effect effectStyle
	{
		get { return _effectStyle; }
		set { _effectStyle = value; }
	}

	public Color effectColor
	{
		get { return _effectColor; }
		set { _effectColor = value; }
	}

	public Vector2 effectDistance
	{
		get { return _effectDistance; }
		set { _effectDistance = value; }
	}

	public Color gradientTop
	{
		get { return _gradientTop; }
		set { _gradientTop = value; }
	}

	public Color gradientBottom
	{
		get { return _gradientBottom; }
		set { _gradientBottom = value; }
	}

	public Overflow overflowMethod
	{
		get { return _overflowMethod; }
		set { _overflowMethod = value; }
	}
}
