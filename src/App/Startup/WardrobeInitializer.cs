/*
 * Builds unlock rules for wardrobe items and registers every mask, outfit and hat with the
 * WardrobeManager singleton. Execute first fills four LevelResult objects: one that compares five
 * values against at least 1, an upgrade version that compares the same five against at least 2,
 * and two single-target state checks. Only then does it register eight masks, eight outfits and
 * ten hats, each with a StringTable key, a numeric argument and optional LevelResult references.
 * The same LevelResult instances are shared, so the mask, outfit and hat built on the five-value
 * rule all point at one object pair.
 */
using System.Collections.Generic;
using UnityEngine;
using G;
using g;
using Authentication;
using Shop;
using Strings;

namespace App.Startup
{
    /// <summary>
    /// A GMNode with no fields. The condition objects it builds are locals of one Execute call and
    /// stay reachable only through the items that reference them.
    /// </summary>
    public class WardrobeInitializer : GMNode
    {
        /// <summary>
        /// Passes null for both base arguments, as GameStateInitializer does.
        /// </summary>
        public WardrobeInitializer() : base(null, null)
        {
            
        }

        /// <summary>
        /// The trigger objects must be built and filled before the Register calls below, which take
        /// them already populated.
        /// </summary>
        public override void Execute()
        {
            //================ Register items ======================
            List<ProgressTarget> maskCondition = new List<ProgressTarget>()
            {
                new ConditionElement(StringTable.fp(), 1f, ComparisonType.GREATER_THAN_OR_EQUAL, false, null, CurrencyType.FREE),
                new ConditionElement(StringTable.fq(), 1f, ComparisonType.GREATER_THAN_OR_EQUAL, false, null, CurrencyType.FREE),
                new ConditionElement(StringTable.fr(), 1f, ComparisonType.GREATER_THAN_OR_EQUAL, false, null, CurrencyType.FREE),
                new ConditionElement(StringTable.fs(), 1f, ComparisonType.GREATER_THAN_OR_EQUAL, false, null, CurrencyType.FREE),
                new ConditionElement(StringTable.ft(), 1f, ComparisonType.GREATER_THAN_OR_EQUAL, false, null, CurrencyType.FREE)
            };

            // Each of the five ConditionElements compares one value with GREATER_THAN_OR_EQUAL
            // against 1; a value of 1 meets its element here but not the matching element of the
            // upgrade list, which needs 2.
            LevelResult maskTrigger = new LevelResult(StringTable.Ry(), true);
            // Copies the targets in list order; only the LevelResult keeps them, and the list
            // itself is not used again.
            foreach (ProgressTarget condition in maskCondition)
            {
                maskTrigger.AddTarget(condition);
            }

            // Same five keys as the first list, with the threshold raised from 1 to 2; values of
            // 2, 2, 2, 2 and 1 meet four elements here and all five in the first list.
            List<ProgressTarget> maskUpgradeCondition = new List<ProgressTarget>()
            {
                new ConditionElement(StringTable.fp(), 2f, ComparisonType.GREATER_THAN_OR_EQUAL, false, null, CurrencyType.FREE),
                new ConditionElement(StringTable.fq(), 2f, ComparisonType.GREATER_THAN_OR_EQUAL, false, null, CurrencyType.FREE),
                new ConditionElement(StringTable.fr(), 2f, ComparisonType.GREATER_THAN_OR_EQUAL, false, null, CurrencyType.FREE),
                new ConditionElement(StringTable.fs(), 2f, ComparisonType.GREATER_THAN_OR_EQUAL, false, null, CurrencyType.FREE),
                new ConditionElement(StringTable.ft(), 2f, ComparisonType.GREATER_THAN_OR_EQUAL, false, null, CurrencyType.FREE)
            };

            LevelResult maskUpgradeTrigger = new LevelResult(StringTable.RZ(), true);
            foreach (ProgressTarget condition in maskUpgradeCondition)
            {
                maskUpgradeTrigger.AddTarget(condition);
            }

            // A single-target state: the StringTable.qU() key compared with EQUAL against true.
            // Only one hat uses it.
            LevelResult apprenticeState = new LevelResult(StringTable.Rz(), true);
            apprenticeState.AddTarget(new TargetConditionElement(StringTable.qU(), true, ComparisonType.EQUAL, null));

            // Same shape, keyed by StringTable.PM(), the bool GameStateInitializer registers with
            // default false; one mask, one outfit and one hat use it.
            LevelResult boardedState = new LevelResult(StringTable.rA(), true);
            boardedState.AddTarget(new TargetConditionElement(StringTable.PM(), true, ComparisonType.EQUAL, null));

            // Masks register first; the first two pass 0 and no trigger objects.
            Singleton<WardrobeManager>.Instance.RegisterMask(
                new MaskData(
                    StringTable.ra(),
                    0,
                    false,
                    null,
                    null,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterMask(
                new MaskData(
                    StringTable.rB(),
                    0,
                    false,
                    null,
                    null,
                    false
                    )
                );

            // The third mask takes boardedState in the first trigger slot and leaves the second
            // empty.
            Singleton<WardrobeManager>.Instance.RegisterMask(
                new MaskData(
                    StringTable.rb(),
                    0,
                    false,
                    boardedState,
                    null,
                    false
                    )
                );

            // From here, masks without triggers pass non-zero numbers: 400, 1000, 1800 and later
            // 48000.
            Singleton<WardrobeManager>.Instance.RegisterMask(
                new MaskData(
                    StringTable.rC(),
                    400,        
                    false,
                    null,
                    null,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterMask(
                new MaskData(
                    StringTable.GH(),
                    1000,
                    false,
                    null,
                    null,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterMask(
                new MaskData(
                    StringTable.rc(),
                    1800,
                    false,
                    null,
                    null,
                    false
                    )
                );

            // The only mask given both trigger slots, maskTrigger then maskUpgradeTrigger, the
            // same pair reused by one outfit and one hat below.
            Singleton<WardrobeManager>.Instance.RegisterMask(
                new MaskData(
                    StringTable.rD(),
                    0,
                    false,
                    maskTrigger,
                    maskUpgradeTrigger,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterMask(
                new MaskData(
                    StringTable.rd(),
                    48000,
                    false,
                    null,
                    null,
                    false
                    )
                );

            // Outfits take one argument fewer than masks: key, number, two trigger slots and a
            // final bool. The first two are again 0 with no triggers.
            Singleton<WardrobeManager>.Instance.RegisterOutfit(
                 new OutfitData(
                    StringTable.rE(),
                    0,
                    null,
                    null,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterOutfit(
                new OutfitData(
                    StringTable.re(),
                    0,
                    null,
                    null,
                    false
                    )
                );

            // Mirrors the third mask: 0 with boardedState alone.
            Singleton<WardrobeManager>.Instance.RegisterOutfit(
                new OutfitData(
                    StringTable.rF(),
                    0,
                    boardedState,
                    null,
                    false
                    )
                );

            // Numbers 2500, 3200 and 5000 follow, without triggers.
            Singleton<WardrobeManager>.Instance.RegisterOutfit(
                new OutfitData(
                    StringTable.rf(),
                    2500,
                    null,
                    null,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterOutfit(
                new OutfitData(
                    StringTable.GF(),
                    3200,
                    null,
                    null,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterOutfit(
                new OutfitData(
                    StringTable.rG(),
                    5000,
                    null,
                    null,
                    false
                    )
                );

            // Outfit counterpart of the mask with both triggers, sharing the same two LevelResult
            // instances.
            Singleton<WardrobeManager>.Instance.RegisterOutfit(
                new OutfitData(
                    StringTable.rg(),
                    0,
                    maskTrigger,
                    maskUpgradeTrigger,
                    false
                    )
                );

            // Last outfit, at 48000 like the last mask.
            Singleton<WardrobeManager>.Instance.RegisterOutfit(
                 new OutfitData(
                    StringTable.rH(),
                    48000,
                    null,
                    null,
                    false
                    )
                );

            // Hats use the same five-argument shape as outfits; the first two pass 0 with no
            // triggers.
            Singleton<WardrobeManager>.Instance.RegisterHat(
                 new HatData(
                    StringTable.iq(),
                    0,
                    null,
                    null,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterHat(
                new HatData(
                    StringTable.rh(),
                    0,
                    null,
                    null,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterHat(
                new HatData(
                    StringTable.rI(),
                    0,
                    boardedState,
                    null,
                    false
                    )
                );

            // The only item that uses apprenticeState.
            Singleton<WardrobeManager>.Instance.RegisterHat(
                new HatData(
                    StringTable.ri(),
                    0,
                    apprenticeState,
                    null,
                    false
                    )
                );

            // 450, 7500, 10000 and 15000 follow in rising order, without triggers.
            Singleton<WardrobeManager>.Instance.RegisterHat(
                 new HatData(
                    StringTable.rJ(),
                    450,
                    null,
                    null,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterHat(
                new HatData(
                    StringTable.rj(),
                    7500,
                    null,
                    null,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterHat(
                 new HatData(
                    StringTable.GG(),
                    10000,
                    null,
                    null,
                    false
                    )
                );

            Singleton<WardrobeManager>.Instance.RegisterHat(
                new HatData(
                    StringTable.rK(),
                    15000,
                    null,
                    null,
                    false
                    )
                );

            // Third and last holder of maskTrigger and maskUpgradeTrigger.
            Singleton<WardrobeManager>.Instance.RegisterHat(
                new HatData(
                    StringTable.rk(),
                    0,
                    maskTrigger,
                    maskUpgradeTrigger,
                    false
                    )
                );

            // Closes with a hat at 0 and no trigger objects, like the first two hats.
            Singleton<WardrobeManager>.Instance.RegisterHat(
                new HatData(
                    StringTable.rL(),
                    0,
                    null,
                    null,
                    false
                    )
                );

        }
    }
}
