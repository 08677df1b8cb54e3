/*
 * Registers tutorials with the TutorialsManager singleton, each built from its own StringTable key
 * and a list of ProgressTargets, and some also from a list of LevelEffects. Most lists compare Pj
 * with an item key through CompareIndexCriteria and check a FlagCondition on the tutorial's own
 * key. The player-brick-rule, power-up, brick, quest-complete, fireworks and shop lists also hold
 * an OwnedItemCondition on that same item key. Flag keys also link tutorials: Mana's list compares
 * Main's key to true, and Energy's compares Mana's key to true.
 */
using System.Collections.Generic;
using App.Levels;
using Conditions;
using G;
using g;
using Strings;

namespace App.Startup
{
	public class TutorialRegistrar : StartupTask
	{
		public TutorialRegistrar() : base(null, null) { }

		public override void Execute()
		{
            TutorialsManager tutorials = Singleton<TutorialsManager>.Instance;

            // The quest tutorial's list holds only a FlagCondition on its own key compared EQUAL
            // to false, with no CompareIndexCriteria.
            tutorials.RegisterTutorial(new QuestTutorial(StringTable.qQ(), new List<ProgressTarget>()
            {
                new FlagCondition(StringTable.qQ(), false, ComparisonOp.EQUAL, null)
            }));

            tutorials.RegisterTutorial(new MainTutorial(StringTable.qq(), new List<ProgressTarget>()
            {
                new CompareIndexCriteria(StringTable.Pj(), StringTable.fp(), ComparisonOp.EQUAL, null),
                new FlagCondition(StringTable.qq(), false, ComparisonOp.EQUAL, null)
            }));

            // Mana's list compares qq, the Main tutorial's key, EQUAL to true, and Energy's list
            // does the same with qR, Mana's key, so these three form a chain by flag key. All
            // three also compare Pj with fp.
            tutorials.RegisterTutorial(new ManaTutorial(StringTable.qR(), new List<ProgressTarget>()
            {
                new CompareIndexCriteria(StringTable.Pj(), StringTable.fp(), ComparisonOp.EQUAL, null),
                new FlagCondition(StringTable.qq(), true, ComparisonOp.EQUAL, null),
                new FlagCondition(StringTable.qR(), false, ComparisonOp.EQUAL, null)
            }));

            tutorials.RegisterTutorial(new EnergyTutorial(StringTable.qr(), new List<ProgressTarget>()
            {
                new CompareIndexCriteria(StringTable.Pj(), StringTable.fp(), ComparisonOp.EQUAL, null),
                new FlagCondition(StringTable.qR(), true, ComparisonOp.EQUAL, null),
                new FlagCondition(StringTable.qr(), false, ComparisonOp.EQUAL, null)
            }));

            // Each of the next four tutorials passes a GiveDataModifier<int> with 0 on one of GD,
            // GC, Gc or Gd. These are the keys registered in SaveDataRegistrar and counted on
            // POWERUP_USED in StatisticsRegistrar.
            tutorials.RegisterTutorial(new PlayerBrickRuleTutorial(StringTable.qS(), new List<ProgressTarget>()
            {
                new CompareIndexCriteria(StringTable.Pj(), StringTable.fq(), ComparisonOp.EQUAL, null),
                new OwnedItemCondition(StringTable.fq(), null),
                new FlagCondition(StringTable.qS(), false, ComparisonOp.EQUAL, null)
            }, new List<LevelEffect>()
            {
                new GiveDataModifier<int>(StringTable.GD(), 0)
            }));

            tutorials.RegisterTutorial(new PowerUpTutorial(StringTable.qs(), new List<ProgressTarget>()
            {
                new CompareIndexCriteria(StringTable.Pj(), StringTable.fr(), ComparisonOp.EQUAL, null),
                new OwnedItemCondition(StringTable.fr(), null),
                new FlagCondition(StringTable.qs(), false, ComparisonOp.EQUAL, null)
            }, new List<LevelEffect>()
            {
                new GiveDataModifier<int>(StringTable.GC(), 0)
            }));

            tutorials.RegisterTutorial(new BrickTutorial(StringTable.qT(), new List<ProgressTarget>()
            {
                new CompareIndexCriteria(StringTable.Pj(), StringTable.fs(), ComparisonOp.EQUAL, null),
                new OwnedItemCondition(StringTable.fs(), null),
                new FlagCondition(StringTable.qT(), false, ComparisonOp.EQUAL, null)
            }, new List<LevelEffect>()
            {
                new GiveDataModifier<int>(StringTable.Gc(), 0)
            }));

            tutorials.RegisterTutorial(new QuestCompleteTutorial(StringTable.qt(), new List<ProgressTarget>()
            {
                new CompareIndexCriteria(StringTable.Pj(), StringTable.ft(), ComparisonOp.EQUAL, null),
                new OwnedItemCondition(StringTable.ft(), null),
                new FlagCondition(StringTable.qt(), false, ComparisonOp.EQUAL, null)
            }, new List<LevelEffect>()
            {
                new GiveDataModifier<int>(StringTable.Gd(), 0)
            }));

            // Fireworks follows the same item pattern with IK but passes no LevelEffect list.
            tutorials.RegisterTutorial(new FireworksTutorial(StringTable.qU(), new List<ProgressTarget>()
            {
                new CompareIndexCriteria(StringTable.Pj(), StringTable.IK(), ComparisonOp.EQUAL, null),
                new OwnedItemCondition(StringTable.IK(), null),
                new FlagCondition(StringTable.qU(), false, ComparisonOp.EQUAL, null)
            }));

            // Unlike the others, the outfit list has no FlagCondition and no CompareIndexCriteria.
            // It holds one UnlockRequirement for each of fp, fq, fr, fs and ft, each compared
            // GREATER_THAN_OR_EQUAL to 2f with CostType.FREE.
            tutorials.RegisterTutorial(new OutfitTutorial(StringTable.qu(), new List<ProgressTarget>()
            {
                new UnlockRequirement(StringTable.fp(), 2f, ComparisonOp.GREATER_THAN_OR_EQUAL, false, null, CostType.FREE),
                new UnlockRequirement(StringTable.fq(), 2f, ComparisonOp.GREATER_THAN_OR_EQUAL, false, null, CostType.FREE),
                new UnlockRequirement(StringTable.fr(), 2f, ComparisonOp.GREATER_THAN_OR_EQUAL, false, null, CostType.FREE),
                new UnlockRequirement(StringTable.fs(), 2f, ComparisonOp.GREATER_THAN_OR_EQUAL, false, null, CostType.FREE),
                new UnlockRequirement(StringTable.ft(), 2f, ComparisonOp.GREATER_THAN_OR_EQUAL, false, null, CostType.FREE)
            }));

            // The shop tutorial is the only one whose FlagCondition on its own key compares EQUAL
            // to true rather than false.
            tutorials.RegisterTutorial(new ShopTutorial(StringTable.qV(), new List<ProgressTarget>()
            {
                new CompareIndexCriteria(StringTable.Pj(), StringTable.fp(), ComparisonOp.EQUAL, null),
                new OwnedItemCondition(StringTable.fp(), null),
                new FlagCondition(StringTable.qV(), true, ComparisonOp.EQUAL, null)
            }));
        }
	}
}
