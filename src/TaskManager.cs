using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json.Linq;
using UnityEngine;
using App.Definitions;
using App.Levels;
using App.Startup;
using Commands;
using Game.Progression;

/// <summary>
/// The daily task mode and the daily sign-in. Each day draws one task of the task table, which the
/// player may switch; a task round passes or fails by its subject (a height within a brick budget,
/// or within a number of lives) and a pass pays the task's coins. The sign-in pays the coins of
/// the day of its run once a day; the run restarts after maxSigningDays days.
/// The table is the text asset TASK_DATA: {"tasks": [{"id", "subject" (Difficult), "brickLimit",
/// "lifeLimit", "sucHeight", "coins"}...], "signCoins": [coins of day 1.. at index 1..]}, shipped as
/// Resources/TaskData.json.
/// </summary>
public class TaskManager : Singleton<TaskManager>
{
	private const string TASK_DATA = "TaskData";
	private const string IS_SIGN_BUTTON_CLICK = "IsSignButtonClick";

	private const string DAY_FORMAT = "yyyy-MM-dd";

	private List<LevelInfo> _tasks = new List<LevelInfo>();
	private int[] _signCoins = new int[0];
	private LevelInfo _task;
	private Subject _subject;

	/// <summary>
	/// Runs before the save is loaded, so the task and sign-in vars registered here are read back.
	/// </summary>
	public void LoadTaskData()
	{
		Singleton<SaveDataManager>.Instance.RegisterVar(SaveKeys.TASK_ID);
		Singleton<SaveDataManager>.Instance.RegisterVar(SaveKeys.TASK_REFRESH_TIME_STAMP);
		Singleton<SaveDataManager>.Instance.RegisterVar(SaveKeys.SUCCEED_TASK_COUNT);
		Singleton<SaveDataManager>.Instance.RegisterVar(SaveKeys.DAYS_OF_SIGNING);
		Singleton<SaveDataManager>.Instance.RegisterVar(IS_SIGN_BUTTON_CLICK);
		Singleton<SaveDataManager>.Instance.RegisterSaveEvent(SaveKeys.TASK_ID);
		Singleton<SaveDataManager>.Instance.RegisterSaveEvent(IS_SIGN_BUTTON_CLICK);

		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, _HandleStartGame);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.END_GAME, _HandleEndGame);

		string text = ((TextAsset)Resources.Load(TASK_DATA, typeof(TextAsset))).text;
		if (text.Length == 0)
		{
			return;
		}
		JObject data = JObject.Parse(text);
		JArray tasks = (JArray)data["tasks"];
		for (int i = 0; i < tasks.Count; i++)
		{
			JToken row = tasks[i];
			LevelInfo task = new LevelInfo(i, row.Value<string>("id"), row.Value<int>("subject"), row.Value<int>("coins"));
			task.brickLimit = row.Value<int>("brickLimit");
			task.lifeLimit = row.Value<int>("lifeLimit");
			task.sucHeight = row.Value<float>("sucHeight");
			_tasks.Add(task);
		}
		_signCoins = data["signCoins"].ToObject<int[]>();
	}

	/// <summary>
	/// Today's task: its name.
	/// </summary>
	public void TaskMsg(UILabel label)
	{
		LevelInfo task = _TodayTask();
		if (task != null)
		{
			label.text = task.GetName();
		}
	}

	public void SwitchTask()
	{
		_RefreshDay();
		if (_tasks.Count > 0)
		{
			Singleton<VarManager>.Instance.SetVar<int>(SaveKeys.TASK_ID, (Singleton<VarManager>.Instance.GetVar<int>(SaveKeys.TASK_ID) + 1) % _tasks.Count);
		}
	}

	/// <summary>
	/// The round's task and the height it reached against its goal.
	/// </summary>
	public void TaskEndMsg(UILabel label)
	{
		label.text = _task.GetName() + " " + _subject.passText;
	}

	public void CheckForRating()
	{
		if (_subject.Successful())
		{
			Singleton<RatingsManager>.Instance.CheckForRating(Singleton<LanguageManager>.Instance.GetById(UiLabels.RATE_POPUP_TITLE), Singleton<LanguageManager>.Instance.GetById(UiLabels.RATE_DAILY_TASK_TEXT), 5);
		}
	}

	/// <summary>
	/// True once the task round is decided, passed or failed.
	/// </summary>
	public bool EndGame()
	{
		return _subject == null || _subject.Successful() || _subject.Failed();
	}

	public bool TaskAccomplished()
	{
		return _subject != null && _subject.Successful();
	}

	/// <summary>
	/// Today's day of the sign-in run and the coins of each day.
	/// </summary>
	public PlayerSnapShot signSnapShot
	{
		get
		{
			_RefreshDay();
			PlayerSnapShot snapShot = new PlayerSnapShot();
			snapShot.signRewardLevel = Singleton<VarManager>.Instance.GetVar<int>(SaveKeys.DAYS_OF_SIGNING);
			if (!Singleton<VarManager>.Instance.GetVar<bool>(IS_SIGN_BUTTON_CLICK))
			{
				snapShot.signRewardLevel++;
			}
			snapShot.signCoinReward = _signCoins;
			return snapShot;
		}
	}

	/// <summary>
	/// Pays today's sign-in coins; false when today is signed already.
	/// </summary>
	public bool SignIn()
	{
		_RefreshDay();
		if (Singleton<VarManager>.Instance.GetVar<bool>(IS_SIGN_BUTTON_CLICK))
		{
			return false;
		}
		int day = Singleton<VarManager>.Instance.GetVar<int>(SaveKeys.DAYS_OF_SIGNING) + 1;
		Singleton<VarManager>.Instance.SetVar<int>(SaveKeys.DAYS_OF_SIGNING, day);
		Singleton<VarManager>.Instance.AddToVar<int>(ShopEvent.MAIN_COINS, _signCoins[day]);
		Singleton<VarManager>.Instance.SetVar<bool>(IS_SIGN_BUTTON_CLICK, true);
		return true;
	}

	private LevelInfo _TodayTask()
	{
		_RefreshDay();
		if (_tasks.Count == 0)
		{
			return null;
		}
		return _tasks[Singleton<VarManager>.Instance.GetVar<int>(SaveKeys.TASK_ID) % _tasks.Count];
	}

	/// <summary>
	/// A later day than the last one seen draws a new task and opens the sign-in again; a clock set
	/// back to an earlier day is no new day.
	/// </summary>
	private void _RefreshDay()
	{
		string today = DateTime.Now.ToString(DAY_FORMAT, CultureInfo.InvariantCulture);
		if (string.CompareOrdinal(today, Singleton<VarManager>.Instance.GetVar<string>(SaveKeys.TASK_REFRESH_TIME_STAMP)) <= 0)
		{
			return;
		}
		Singleton<VarManager>.Instance.SetVar<string>(SaveKeys.TASK_REFRESH_TIME_STAMP, today);
		Singleton<VarManager>.Instance.SetVar<int>(SaveKeys.TASK_ID, UnityEngine.Random.Range(0, _tasks.Count));
		if (Singleton<VarManager>.Instance.GetVar<int>(SaveKeys.DAYS_OF_SIGNING) >= Singleton<SettingsManager>.Instance.maxSigningDays)
		{
			Singleton<VarManager>.Instance.SetVar<int>(SaveKeys.DAYS_OF_SIGNING, 0);
		}
		Singleton<VarManager>.Instance.SetVar<bool>(IS_SIGN_BUTTON_CLICK, false);
	}

	private void _HandleStartGame(EventData e)
	{
		if (_subject != null)
		{
			_subject.Exit();
		}
		_subject = null;
		if (Singleton<GameManager>.Instance.gameType != GameType.TASK)
		{
			return;
		}
		_task = _TodayTask();
		if (_task == null)
		{
			return;
		}
		if ((Difficult)_task.levelValue == Difficult.LIFE)
		{
			_subject = new LifeSubject();
		}
		else
		{
			_subject = new ClassicSubject();
		}
		_subject.Init(_task);
		_subject.Enter();
	}

	/// <summary>
	/// A passed task pays its coins when its round ends.
	/// </summary>
	private void _HandleEndGame(EventData e)
	{
		if (_subject == null)
		{
			return;
		}
		_subject.Exit();
		if (_subject.Successful())
		{
			Singleton<VarManager>.Instance.AddToVar<int>(ShopEvent.MAIN_COINS, _task.coinsReward);
			Singleton<VarManager>.Instance.AddToVar<int>(SaveKeys.SUCCEED_TASK_COUNT, 1);
		}
	}
}
