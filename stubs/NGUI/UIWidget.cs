// Stand-in for NGUI's UIWidget, UIBasicSprite, UISprite and UITexture (plain: they keep the values the code sets; nothing is drawn)
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	[SerializeField] Color _color = Color.white;
	[SerializeField] int _width = 100;
	[SerializeField] int _height = 100;
	[SerializeField] int _depth;

	public Color color
	{
		get { return _color; }
		set { _color = value; }
	}

	public float alpha
	{
		get { return _color.a; }
		set { _color.a = value; }
	}

	public int depth
	{
		get { return _depth; }
		set { _depth = value; }
	}

	public int width
	{
		get { return _width; }
		set { _width = value; }
	}

	public int height
	{
		get { return _height; }
		set { _height = value; }
	}

	public Vector2 localSize
	{
		get { return new Vector2(_width, _height); }
	}

	public void SetDimensions(int w, int h)
	{
		_width = w;
		_height = h;
	}

	/// <summary>
	/// Empty in this stub; NGUI's widgets snap to whole pixels here, and sprites and textures also
	/// take their source's native size.
	/// </summary>
	public virtual void MakePixelPerfect()
	{
	}
}

public class UIBasicSprite : UIWidget
{
	[SerializeField] float _fillAmount = 1f;

	public float fillAmount
	{
		get { return _fillAmount; }
		set { _fillAmount = Mathf.Clamp(value, 0f, 1f); }
	}
}

public class UISprite : UIBasicSprite
{
	[SerializeField] string _spriteName;

	public string spriteName
	{
		get { return _spriteName; }
		set { _spriteName = value; }
	}
}

public class UITexture : UIBasicSprite
{
	[SerializeField] Texture _mainTexture;

	public Texture mainTexture
	{
		get { return _mainTexture; }
		set { _mainTexture = value; }
	}
}
