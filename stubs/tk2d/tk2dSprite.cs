// Stand-in for 2D Toolkit's sprites: tk2dBaseSprite, tk2dSprite, tk2dTiledSprite, tk2dSpriteCollectionData (plain: they keep colour, scale, flip, collection and sprite id; nothing is drawn)
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
}

public class tk2dBaseSprite : MonoBehaviour
{
	[SerializeField] tk2dSpriteCollectionData _collection;
	[SerializeField] int _spriteId;
	[SerializeField] Color _color = Color.white;
	[SerializeField] Vector3 _scale = Vector3.one;

	public tk2dSpriteCollectionData Collection
	{
		get { return _collection; }
		set { _collection = value; }
	}

	public int spriteId
	{
		get { return _spriteId; }
		set { _spriteId = value; }
	}

	public Color color
	{
		get { return _color; }
		set { _color = value; }
	}

	public Vector3 scale
	{
		get { return _scale; }
		set { _scale = value; }
	}

	public bool FlipX
	{
		get { return _scale.x < 0f; }
		set { _scale.x = value ? -Mathf.Abs(_scale.x) : Mathf.Abs(_scale.x); }
	}

	/// <summary>
	/// Gives a box at the origin sized only by the absolute scale, unlike 2D Toolkit, which
	/// measures the current sprite's mesh.
	/// </summary>
	public Bounds GetBounds()
	{
		return new Bounds(Vector3.zero, new Vector3(Mathf.Abs(_scale.x), Mathf.Abs(_scale.y), 0f));
	}
}

public class tk2dSprite : tk2dBaseSprite
{
	public static tk2dSprite AddComponent(GameObject go, tk2dSpriteCollectionData spriteCollection, int spriteId)
	{
		tk2dSprite sprite = go.AddComponent<tk2dSprite>();
		sprite.Collection = spriteCollection;
		sprite.spriteId = spriteId;
		return sprite;
	}
}

public class tk2dTiledSprite : tk2dBaseSprite
{
	[SerializeField] Vector2 _dimensions = new Vector2(50f, 50f);

	public Vector2 dimensions
	{
		get { return _dimensions; }
		set { _dimensions = value; }
	}
}
