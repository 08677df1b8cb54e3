using UnityEngine;

/// <summary>
/// Counts the UILabel on its object up from one number to another over duration seconds.
/// </summary>
public class UIVarIncrementerLabel : MonoBehaviour
{
	public float duration = 1f;

	private UILabel _label;
	private int _from;
	private int _to;
	private float _elapsed;
	private bool _finished = true;

	public bool incrementFinished
	{
		get { return _finished; }
	}

	private void Awake()
	{
		_label = GetComponent<UILabel>();
	}

	public void startIncrement(int from, int to)
	{
		_from = from;
		_to = to;
		_elapsed = 0f;
		_finished = false;
		_label.text = from.ToString();
	}

	private void Update()
	{
		if (_finished)
		{
			return;
		}
		_elapsed += Time.deltaTime;
		if (_elapsed >= duration)
		{
			_finished = true;
			_label.text = _to.ToString();
		}
		else
		{
			_label.text = Mathf.RoundToInt(Mathf.Lerp(_from, _to, _elapsed / duration)).ToString();
		}
	}
}
