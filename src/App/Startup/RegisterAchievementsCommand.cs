/*
 * Registers the game's achievements with the achievement manager as a startup command, then
 * reports completion through _CommandDone. Execute checks the settings flag and reparents the
 * manager's implementation under the manager. It then calls Initialize, registers the fixed
 * stat-based achievements and the combo counter achievements, and finally calls LoadProgress, so
 * every registration runs after Initialize and before progress is loaded. RegisterCounter is the
 * shared helper for the ten single-stat counter goals.
 */
using Authentication;
using Commands;
using Conditions;

namespace App.Startup {
public class RegisterAchievementsCommand : CommandBase {
    public RegisterAchievementsCommand() : base(null,null) {}
    
    public override void Execute() {
        // When achievements are off, the command finishes with FAIL instead of
        // SUCCESS and registers nothing.
        if(!Singleton<SettingsManager>.Instance.useAchievements) {
            _CommandDone(CommandCompleteStatus.FAIL, null);
            return;
        }
            
        // Without a manager or an implementation, registration is skipped, but the command still
        // completes with SUCCESS.
        if(Singleton<AchievementManager>.exists && Singleton<AchievementManager>.Instance.achievementManagerImplementation != null) {
            // Parents the implementation's transform under the manager's transform before
            // Initialize runs, so the implementation object sits inside the manager's hierarchy.
            Singleton<AchievementManager>.Instance.achievementManagerImplementation.transform.parent = Singleton<AchievementManager>.Instance.transform;
            
            // initialize achievements
            Singleton<AchievementManager>.Instance.Initialize();
            
            // register achievements
            RegisterAchievements();
            
            // register combo counter achievements
            RegisterComboCountAchievements();
            
            // load progress
            Singleton<AchievementManager>.Instance.LoadProgress();
        }
        
        _CommandDone(CommandCompleteStatus.SUCCESS, null);
    }
    
    /// <summary>
    /// Each entry gives an achievement id, an array of progress targets built from named stats, a
    /// reward of 25 and two false flags passed straight through to RegisterAchievement.
    /// </summary>
    void RegisterAchievements() {
        Singleton<AchievementManager>.Instance.RegisterAchievement(GC.AchEight, new ProgressTarget[] {
            new ComparisonOperation(GC.HighestScore, 500, ComparisonType.GREATER_THAN_OR_EQUAL, false, string.Empty, CompareType.ASCENDING)
        }, 25, false, false);
        
        // Reads the same stat that the once and twice counters compare against 1 and 2, here with
        // a threshold of 99.
        Singleton<AchievementManager>.Instance.RegisterAchievement(GC.AchTenBrickCombo, new ProgressTarget[] {
            new ComparisonOperation(GC.TenBrickComboAchieved, 99, ComparisonType.GREATER_THAN_OR_EQUAL, false, string.Empty, CompareType.ASCENDING)
        }, 25, false, false);
        
        // Three targets on one achievement: the fifty-brick stat must reach 99 while the thirty-
        // and twenty-brick stats compare EQUAL to 0, and these use CompareType.FREE rather than
        // ASCENDING like the others.
        Singleton<AchievementManager>.Instance.RegisterAchievement(GC.AchFiftyBrickCombo, new ProgressTarget[] {
            new ComparisonOperation(GC.FiftyBrickComboAchieved, 99, ComparisonType.GREATER_THAN_OR_EQUAL, false, string.Empty, CompareType.FREE),
            new ComparisonOperation(GC.ThirtyBrickComboAchieved, 0, ComparisonType.EQUAL, false, string.Empty, CompareType.FREE),
            new ComparisonOperation(GC.TwentyBrickComboAchieved, 0, ComparisonType.EQUAL, false, string.Empty, CompareType.FREE)
        }, 25, false, false);
        
        Singleton<AchievementManager>.Instance.RegisterAchievement(GC.AchSuperCombo, new ProgressTarget[] {
            new TextCondition(string.Empty)
        }, 25, false, false);
        
        // Four super-combo counters, each compared against a threshold of 3.
        Singleton<AchievementManager>.Instance.RegisterAchievement(GC.AchScore, new ProgressTarget[] {
            new ComparisonOperation(GC.SuperCombosFifty, 3, ComparisonType.GREATER_THAN_OR_EQUAL, false, string.Empty, CompareType.ASCENDING),
            new ComparisonOperation(GC.SuperCombosForty, 3, ComparisonType.GREATER_THAN_OR_EQUAL, false, string.Empty, CompareType.ASCENDING),
            new ComparisonOperation(GC.SuperCombosThirty, 3, ComparisonType.GREATER_THAN_OR_EQUAL, false, string.Empty, CompareType.ASCENDING),
            new ComparisonOperation(GC.SuperCombosTwenty, 3, ComparisonType.GREATER_THAN_OR_EQUAL, false, string.Empty, CompareType.ASCENDING)
        }, 25, false, false);
        
        Singleton<AchievementManager>.Instance.RegisterAchievement(GC.AchPerfectGeometrist, new ProgressTarget[] {
            new BooleanConditionPair(GC.NoBrickBrokenAfterComboAchieved, GC.ComboBreakAchieved, ComparisonType.EQUAL, null),
            new BooleanConditionPair(GC.NoBrickBrokenAfterComboAchieved, GC.ComboBreakAchieved, ComparisonType.EQUAL, null),
            new BooleanConditionPair(GC.NoBrickBrokenAfterComboAchieved, GC.ComboBreakAchieved, ComparisonType.EQUAL, null)
        }, 25, false, false);
        
        // Same HighestScore stat as the first entry, with 25000 instead of 500 as the threshold.
        Singleton<AchievementManager>.Instance.RegisterAchievement(GC.AchHighScore, new ProgressTarget[] {
            new ComparisonOperation(GC.HighestScore, 25000, ComparisonType.GREATER_THAN_OR_EQUAL, false, string.Empty, CompareType.ASCENDING)
        }, 25, false, false);
    }
    
    /// <summary>
    /// Registers five combo sizes twice each: a once goal with target 1 and reward 75, and a twice
    /// goal with target 2 and reward 125.
    /// </summary>
    void RegisterComboCountAchievements() {
        RegisterCounter(GC.TenBrickComboOnce, GC.TenBrickComboAchieved, 1, 75);
        RegisterCounter(GC.FiftyBrickComboOnce, GC.FiftyBrickComboAchieved, 1, 75);
        RegisterCounter(GC.TwentyBrickComboOnce, GC.TwentyBrickComboAchieved, 1, 75);
        RegisterCounter(GC.ThirtyBrickComboOnce, GC.ThirtyBrickComboAchieved, 1, 75);
        RegisterCounter(GC.FortyBrickComboOnce, GC.FortyBrickComboAchieved, 1, 75);
        RegisterCounter(GC.TenBrickComboTwice, GC.TenBrickComboAchieved, 2, 125);
        RegisterCounter(GC.FiftyBrickComboTwice, GC.FiftyBrickComboAchieved, 2, 125);
        RegisterCounter(GC.TwentyBrickComboTwice, GC.TwentyBrickComboAchieved, 2, 125);
        RegisterCounter(GC.ThirtyBrickComboTwice, GC.ThirtyBrickComboAchieved, 2, 125);
        RegisterCounter(GC.FortyBrickComboTwice, GC.FortyBrickComboAchieved, 2, 125);
    }
    
    /// <summary>
    /// Builds a single ASCENDING ComparisonOperation that compares subCounter with times using
    /// EQUAL; for example, FortyBrickComboTwice checks FortyBrickComboAchieved against 2 and
    /// carries a reward of 125.
    /// </summary>
    void RegisterCounter(string goal, string subCounter, int times, int reward)  {
        Singleton<AchievementManager>.Instance.RegisterAchievement(goal,
                                                                   new ProgressTarget[] {
            new ComparisonOperation(subCounter, times, ComparisonType.EQUAL, false, string.Empty, CompareType.ASCENDING)
        }, reward, false, false);
    }
}
}
