/*
 * Picks and runs at most one special tower level at a time. StartSpecialState reads a
 * semicolon-separated list of level type numbers from a SettingsManager field named by the seed
 * key plus the level, and picks one at random. It then subscribes to game-end and checkpoint-end
 * events and creates the matching SpecialTowerLevel component. When a checkpoint ends, it pauses
 * the reward stage, floats the current brick and plays the level's start animation; the level's
 * OnAnimationEnd later clears the playing flag, unfloats the brick and resumes the stage.
 * EndSpecialState, also run on END_GAME and GAME_OVER, exits and destroys the level object.
 */
using UnityEngine;
using App.Definitions;
using App.Levels;
using G;

public class SpecialTowerLevelManager : Singleton<SpecialTowerLevelManager>
{
    /// <summary>
    /// None means no special level is active, and EndSpecialState returns early on it.
    /// </summary>
    LevelType mType = LevelType.None;
    int mLevel = -1;
    SpecialTowerLevel mLevelObject;
    bool mPlayingAnimation = false;

    public SpecialTowerLevelManager()
    {
    }

    public LevelType levelType
    {
        get
        {
            return mType;
        }
    }

    public bool PlayingAnimation
    {
        get
        {
            return mPlayingAnimation;
        }
    }

    public void Reset()
    {
        EndSpecialState();
    }

    public void StartSpecialState(int level)
    {
        mLevel = level;
        _Randomize();

        // A missing settings field, an empty list or an unparsable entry leaves the type as None,
        // so nothing is subscribed.
        if (mType == LevelType.None)
        {
            return;
        }
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.END_GAME, OnEnded);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.GAME_OVER, OnEnded);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_END, OnCheckpointEnded);
        Singleton<AudioManager>.Instance.ChangeBackgroundMusic();

        mPlayingAnimation = true;
        _StartLevel();
    }

    public void EndSpecialState()
    {
        if (mType == LevelType.None)
        {
            return;
        }

        Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.END_GAME, OnEnded);
        Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.GAME_OVER, OnEnded);
        Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_END, OnCheckpointEnded);

        _StopLevel();
        mPlayingAnimation = false;
        Singleton<AudioManager>.Instance.ChangeBackgroundMusic();
    }

    void _Randomize()
    {
        mType = LevelType.None;

        string key = SpecialTowerConfig.SPECIAL_TOWER_LEVEL_SEED_KEY_NAME + mLevel;
        SettingsManager settings = Singleton<SettingsManager>.Instance;
        // The field is looked up by name through reflection; for example, level 7 looks up the
        // seed key followed by 7, and GetField(string) finds only public fields.
        System.Reflection.FieldInfo field = settings.GetType().GetField(key);

        if (field == null)
        {
            return;
        }

        string value = field.GetValue(Singleton<SettingsManager>.Instance) as string;
        // Empty entries are dropped, so "3;;5;" gives two choices.
        string[] levelStringArray = value.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
        int count = levelStringArray.GetLength(0);
        if (count > 0)
        {
            // Random.Range with int arguments excludes the upper bound, so every entry from 0 to
            // count - 1 can be picked.
            int randomIndex = UnityEngine.Random.Range(0, count);
            int levelInt = 0;
            
            if (int.TryParse(levelStringArray[randomIndex], out levelInt))
            {
                mType = (LevelType)levelInt;
            }
        }
    }

    void _StartLevel()
    {
        switch (mType)
        {
            // These types use no level object or start animation, so the playing flag is cleared
            // at once.
            case LevelType.Tiny:
            case LevelType.Ice:
        case LevelType.MiniBase:
            mPlayingAnimation = false;
            return;
            case LevelType.Large:
                mLevelObject = NETools.CreateComponent<SpecialTowerBrickLarge>();
                break;
            case LevelType.ObstacleBird:
                mLevelObject = NETools.CreateComponent<SpecialTowerObstacleBird>();
                break;
            case LevelType.BrickLimit:
                mLevelObject = NETools.CreateComponent<SpecialTowerBrickLimit>();
                break;
            default:
                break;
        }
        mLevelObject.EnterState(mLevel);
        mLevelObject.OnAnimationEnd += OnAnimationEnd;
    }

    void _StopLevel()
    {
        // The type is cleared first, so a repeated EndSpecialState call returns early.
        mType = LevelType.None;
        if (mLevelObject == null)
        {
            return;
        }
        mLevelObject.ExitState();
        mLevelObject.OnAnimationEnd -= OnAnimationEnd;

        NETools.DestroyComponent<SpecialTowerLevel>(mLevelObject);
        mLevelObject = null;
    }

    void OnAnimationEnd()
    {
        mPlayingAnimation = false;

        if(Singleton<BrickManager>.Instance.currentBrick != null)
        {
            Singleton<BrickManager>.Instance.currentBrick.floating = false;
        }
        Singleton<RewardStage>.Instance.Resume();
    }

    void OnEnded(EventData data)
    {
        EndSpecialState();
    }

    void OnCheckpointEnded(EventData data)
    {
        if (mLevelObject != null)
        {
            // The reward stage stays paused until OnAnimationEnd resumes it.
            Singleton<RewardStage>.Instance.Pause();
            if (Singleton<BrickManager>.Instance.currentBrick != null)
            {
                Singleton<BrickManager>.Instance.currentBrick.floating = true;
            }

            mLevelObject.PlayStartAnimation();
        }
    }
}
