using App.Levels;
using Commands;

/// <summary>
/// The goal of a task level: what passes it, what fails it, and the texts and icons that show
/// the goal and its limit.
/// </summary>
public abstract class Subject
{
	public string passText { get; private set; }
	public string limitText { get; private set; }
	public OrnamentType passOrnament { get; private set; }
	public OrnamentType limitOrnament { get; private set; }

	public virtual void Init(LevelInfo level)
	{
	}

	public abstract void Enter();

	public abstract void Exit();

	public abstract bool Successful();

	public abstract bool Failed();

	protected void _SetPassText(string text)
	{
		passText = text;
	}

	protected void _SetLimitText(string text)
	{
		limitText = text;
	}

	protected void _SetPassOrnament(OrnamentType ornament)
	{
		passOrnament = ornament;
	}

	protected void _SetLimitOrnament(OrnamentType ornament)
	{
		limitOrnament = ornament;
	}
}
