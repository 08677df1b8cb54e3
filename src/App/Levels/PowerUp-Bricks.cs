/*
 * Replaces the current brick with a different random brick prefab, which may be enlarged, shrunk
 * or put into a special state, with odds set per power-up level. _Execute starts
 * ReplaceBrickRoutine on the GameManager. The routine removes the old brick and pauses spawning,
 * waits 0.4 seconds, spawns the new brick, then draws a modifier from chanceTables and a brick
 * level spread around the power-up level. Large and tiny bricks complete through a scale tween and
 * OnScaleCompleted; every other outcome completes at once. ModifierChanceTable does the weighted
 * draw, and MiniBaseController destroys its GameObject when the game resets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using App.Definitions;
using G;
using Game.Progression;
using Callbacks;
using Strings;
using UnityEngine;

namespace App.Levels
{
    public class RandomBrickPowerUp : PowerUpBase
    {
        public int longBricksAmount = 2;

        public int longBricksAmountUpgrade = 3;

        /// <summary>
        /// Floating flag of the replaced brick. The routine saves it and copies it to the new
        /// brick, and OnScaleCompleted restores it again when the bool var read there is false.
        /// </summary>
        private bool wasFloating;

        /// <summary>
        /// One weighted table per power-up level, indexed by level in the routine, so the four
        /// tables built below cover levels 0 to 3.
        /// </summary>
        private List<ModifierChanceTable> chanceTables = new List<ModifierChanceTable>();

        public enum BrickModifier
        {
            NONE = 0,
            ICE = 1,
            GOLDEN = 2,
            PETRIFY = 3,
            TINY = 4,
            LARGE = 5,
            LARGE_PETRIFY = 6,
            LARGE_GOLDEN = 7
        }

        public RandomBrickPowerUp()
            : base(StringTable.Gd())
        {
            // Weights are relative, not probabilities. This table totals 2.8, so NONE comes up
            // about 0.2/2.8, roughly 7%, and each 0.5 entry about 18%.
            ModifierChanceTable firstLevelChances = new ModifierChanceTable();
            firstLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.NONE, 0.2f);
            firstLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.ICE, 0.5f);
            firstLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.TINY, 0.5f);
            firstLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE, 0.5f);
            firstLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.GOLDEN, 0.5f);
            firstLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.PETRIFY, 0.5f);
            firstLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE_PETRIFY, 0.05f);
            firstLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE_GOLDEN, 0.05f);
            this.chanceTables.Add(firstLevelChances);

            ModifierChanceTable secondLevelChances = new ModifierChanceTable();
            secondLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.NONE, 0.2f);
            secondLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.ICE, 0.3f);
            secondLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.TINY, 0.3f);
            secondLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE, 0.35f);
            secondLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.GOLDEN, 0.5f);
            secondLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.PETRIFY, 0.5f);
            secondLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE_PETRIFY, 0.1f);
            secondLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE_GOLDEN, 0.1f);
            this.chanceTables.Add(secondLevelChances);

            ModifierChanceTable thirdLevelChances = new ModifierChanceTable();
            thirdLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.NONE, 0.2f);
            thirdLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.ICE, 0.15f);
            thirdLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.TINY, 0.15f);
            thirdLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE, 0.25f);
            thirdLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.GOLDEN, 0.5f);
            thirdLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.PETRIFY, 0.5f);
            thirdLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE_PETRIFY, 0.2f);
            thirdLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE_GOLDEN, 0.2f);
            this.chanceTables.Add(thirdLevelChances);

            // NONE has weight 0 here, and the two combined modifiers hold 1.0 of the 1.75 total,
            // about 57%.
            ModifierChanceTable fourthLevelChances = new ModifierChanceTable();
            fourthLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.NONE, 0f);
            fourthLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.ICE, 0.05f);
            fourthLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.TINY, 0.05f);
            fourthLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE, 0.35f);
            fourthLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.GOLDEN, 0.15f);
            fourthLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.PETRIFY, 0.15f);
            fourthLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE_PETRIFY, 0.5f);
            fourthLevelChances.AddChance(RandomBrickPowerUp.BrickModifier.LARGE_GOLDEN, 0.5f);
            this.chanceTables.Add(fourthLevelChances);
        }

        protected override bool _Execute()
        {
            if (Singleton<BrickManager>.Instance.currentBrick == null)
            {
                return false;
            }

            // StartCoroutine runs the routine up to its first yield, so the old brick is removed
            // before Executed is raised; Completed follows later.
            this.ReplaceBrick();
            this._OnPowerUpExecuted();
            return true;
        }

        private void ReplaceBrick()
        {
            Singleton<GameManager>.Instance.StartCoroutine(this.ReplaceBrickRoutine());
        }

        private IEnumerator ReplaceBrickRoutine()
        {
            // Collects the prefab indexes the BrickManager reports as available. The first one is
            // kept as the fallback when removing the current brick's number leaves none; if
            // nothing is available, the fallback is 0.
            ArrayList availableIndices = new ArrayList();
            for (int prefabIndex = 0; prefabIndex < Singleton<BrickManager>.Instance.objectPrefabs.Length; prefabIndex++)
            {
                if (Singleton<BrickManager>.Instance.IsBrickNrAvailable(prefabIndex))
                {
                    availableIndices.Add(prefabIndex);
                }
            }

            int chosenPrefabIndex = 0;
            if (availableIndices.Count > 0)
            {
                chosenPrefabIndex = (int)availableIndices[0];
            }
            availableIndices.Remove(Singleton<BrickManager>.Instance.currentBrick.GetComponent<Brick>().brickNr);
            if (availableIndices.Count > 0)
            {
                // Random.Range with int bounds excludes the maximum, so every remaining index can
                // be picked.
                chosenPrefabIndex = (int)availableIndices[UnityEngine.Random.Range(0, availableIndices.Count)];
            }

            // Spawns the prefab named by this key at the old brick's position; the same key is
            // spawned again at the new brick at the end.
            Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.lz(), Singleton<BrickManager>.Instance.currentBrick.transform.position, null);
            Brick currentBrickComponent = Singleton<BrickManager>.Instance.currentBrick.GetComponent<Brick>();
            // Captured before RemoveBrick is handed the old brick, so the new brick can inherit
            // them.
            string previousState = currentBrickComponent.state;
            LevelComponent previousStateData = currentBrickComponent.stateData;
            this.wasFloating = currentBrickComponent.floating;
            Singleton<BrickManager>.Instance.RemoveBrick(Singleton<BrickManager>.Instance.currentBrick);
            // Spawning is paused so no regular brick arrives during the wait. Any brick that still
            // became current meanwhile is removed right after it.
            Singleton<BrickManager>.Instance.PauseSpawn();

            yield return new WaitForSeconds(0.4f);

            if (Singleton<BrickManager>.Instance.currentBrick != null)
            {
                Singleton<BrickManager>.Instance.RemoveBrick(Singleton<BrickManager>.Instance.currentBrick);
            }

            // The new brick is created only in these three states, so a state change during the
            // wait leaves no replacement.
            if (Singleton<StateManager>.Instance.state == StringTable.SN() || Singleton<StateManager>.Instance.state == StringTable.Sm() || Singleton<StateManager>.Instance.state == StringTable.SR())
            {
                // The calculated height is raised to at least minTowerHeight, then
                // brickSpawnOffset is added. For example, a height of 4, a minimum of 6 and an
                // offset of 10 give y = 16.
                float spawnHeight = Singleton<BrickManager>.Instance.CalculateHeight(true);
                if (spawnHeight < Singleton<SettingsManager>.Instance.minTowerHeight)
                {
                    spawnHeight = Singleton<SettingsManager>.Instance.minTowerHeight;
                }
                spawnHeight += Singleton<SettingsManager>.Instance.brickSpawnOffset;

                Brick newBrick = Singleton<BrickManager>.Instance.CreateBrick(chosenPrefabIndex, new Vector3(0f, spawnHeight, 5f), false);
                Singleton<BrickManager>.Instance.currentBrick = newBrick;
                newBrick.floating = this.wasFloating;

                BrickModifier modifier = BrickModifier.NONE;
                int brickLevel = 0;
                // A brick already in either of these two states keeps that state and its data.
                // Modifier then stays NONE and brickLevel stays 0, so no scaling happens.
                if (previousState == StringTable.yA() || previousState == StringTable.yB())
                {
                    newBrick.ChangeState(previousState, previousStateData);
                }
                else
                {
                    // Requires a level from 0 to 3, since chanceTables holds four entries.
                    modifier = this.chanceTables[this.level].GetRandomBrickModifier();
                    float roll = UnityEngine.Random.Range(0f, 1f);
                    // Cumulative bounds for offsets -3 to +3 from the power-up level: 5%, 8%, 12%,
                    // 50%, 12%, 8%, 5%. For level 1, a roll of 0.9 first fits 0.95 at index 5,
                    // giving 1 + 2 = 3.
                    List<float> thresholds = new List<float> { 0.05f, 0.13f, 0.25f, 0.75f, 0.87f, 0.95f, 1f };
                    float cumulativeChance = 0f;
                    for (int thresholdIndex = 0; thresholdIndex < thresholds.Count; thresholdIndex++)
                    {
                        cumulativeChance = thresholds[thresholdIndex];
                        if (roll <= cumulativeChance)
                        {
                            brickLevel = this.level + (thresholdIndex - 3);
                            break;
                        }
                    }

                    // Clamped to 0..3. At level 0 every negative offset also yields 0, so
                    // brickLevel is 0 for 75% of rolls.
                    if (brickLevel < 0)
                    {
                        brickLevel = 0;
                    }
                    else if (brickLevel > 3)
                    {
                        brickLevel = 3;
                    }
                }

                // An active tutorial overrides both draws and any inherited state, always giving
                // LARGE_PETRIFY at level 3.
                if (Singleton<TutorialsManager>.Instance.hasActiveTutorial)
                {
                    modifier = BrickModifier.LARGE_PETRIFY;
                    brickLevel = 3;
                }

                Singleton<BrickManager>.Instance.ResumeSpawn();
                newBrick.SetUnderControl();

                // Large and tiny bricks report completion from OnScaleCompleted once their tween
                // ends; every other outcome completes right after the switch.
                bool usedLargeOrTiny = false;
                if (modifier == BrickModifier.LARGE || modifier == BrickModifier.LARGE_PETRIFY || modifier == BrickModifier.LARGE_GOLDEN)
                {
                    this.MakeLarge(newBrick);
                    usedLargeOrTiny = true;
                }
                else if (modifier == BrickModifier.TINY)
                {
                    this.MakeTiny(newBrick);
                    usedLargeOrTiny = true;
                }

                switch (modifier)
                {
                    case BrickModifier.GOLDEN:
                    case BrickModifier.LARGE_GOLDEN:
                        // Replacing a brick that is in the state the ICE case sets adds 1 to this
                        // int var before the brick turns golden.
                        if (previousState == StringTable.ya())
                        {
                            Singleton<VarManager>.Instance.AddToVar<int>(StringTable.Qt(), 1);
                        }
                        newBrick.ChangeState(StringTable.yA(), new LevelData(brickLevel));
                        break;
                    case BrickModifier.PETRIFY:
                    case BrickModifier.LARGE_PETRIFY:
                        // Uses the same state and parameter type that StabilizePowerUp applies,
                        // here with the drawn brickLevel.
                        newBrick.ChangeState(StringTable.yB(), new BrickStateParams(brickLevel, 0f, false));
                        break;
                    case BrickModifier.ICE:
                        newBrick.ChangeState(StringTable.ya(), null);
                        // The animator is optional; the named clip plays only when the component
                        // exists.
                        tk2dSpriteAnimator animator = newBrick.gameObject.GetComponent<tk2dSpriteAnimator>();
                        if (animator != null)
                        {
                            tk2dSpriteAnimationClip animationClip = animator.GetClipByName(StringTable.yG());
                            animator.Play(animationClip);
                        }
                        break;
                }

                if (!usedLargeOrTiny)
                {
                    this._OnPowerUpCompleted();
                }

                Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.lz(), newBrick.transform.position, null);
                Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.BRICK_CHANGED, null));
            }
        }

        /// <summary>
        /// Sets mass to a fixed 8 rather than scaling it, keeps the brick floating while it doubles
        /// in size, and raises a shake event. The end of the ScaleTo tween is handled by
        /// OnScaleCompleted, which is subscribed on an iTweenDelegate added to the brick.
        /// </summary>
        private void MakeLarge(Brick brick)
        {
            brick.gameObject.rigidbody.mass = 8f;
            brick.floating = true;
            brick.large = true;

            Vector3 scale = new Vector3(2f, 2f, 1f);
            brick.gameObject.AddComponent<iTweenDelegate>().OnComplete += this.OnScaleCompleted;

            Hashtable hashtable = new Hashtable();
            hashtable.Add(StringTable.wY(), scale);
            hashtable.Add(StringTable.wi(), 0.8f);
            hashtable.Add(StringTable.wN(), 0.3f);
            hashtable.Add(StringTable.wM(), true);
            hashtable.Add(StringTable.wL(), StringTable.abE());
            hashtable.Add(StringTable.wk(), brick.gameObject);
            iTween.ScaleTo(brick.gameObject, hashtable);

            Singleton<EventManager>.Instance.DispatchEvent(new BrickShakeEvent(BrickShakeEvent.START_LARGE_BRICK_SHAKE, null));
        }

        /// <summary>
        /// Halves the current mass instead of setting a fixed value, so a mass of 2 becomes 1. The
        /// brick shrinks to half size with the same tween setup as MakeLarge, but no shake event is
        /// raised.
        /// </summary>
        private void MakeTiny(Brick brick)
        {
            GameObject gameObject = brick.gameObject;
            float num = 0.5f;
            gameObject.rigidbody.mass *= num;
            brick.floating = true;
            brick.tiny = true;

            Vector3 scale = new Vector3(num, num, 1f);
            brick.gameObject.AddComponent<iTweenDelegate>().OnComplete += this.OnScaleCompleted;

            Hashtable hashtable = new Hashtable();
            hashtable.Add(StringTable.wY(), scale);
            hashtable.Add(StringTable.wi(), 0.8f);
            hashtable.Add(StringTable.wN(), 0.3f);
            hashtable.Add(StringTable.wM(), true);
            hashtable.Add(StringTable.wL(), StringTable.abE());
            hashtable.Add(StringTable.wk(), brick.gameObject);
            iTween.ScaleTo(brick.gameObject, hashtable);
        }

        private void OnScaleCompleted(iTweenDelegate tween, GameObject target)
        {
            // Unsubscribes from the delegate on the brick so a later tween on it does not complete
            // this power-up again.
            tween.OnComplete -= new iTweenDelegate.TweenCompleteHandler(this.OnScaleCompleted);
            // When this bool var is set, the brick stops floating whatever the old brick did;
            // otherwise the saved wasFloating is restored.
            if (Singleton<VarManager>.Instance.GetVar<bool>(StringTable.qt()))
            {
                target.GetComponent<Brick>().floating = false;
            }
            else
            {
                target.GetComponent<Brick>().floating = this.wasFloating;
            }
            this._OnPowerUpCompleted();
        }
    }

    /// <summary>
    /// Weighted picker: the weights need not sum to 1, because the roll is scaled to their total.
    /// </summary>
    internal class ModifierChanceTable
    {
        private float totalChance;

        private Dictionary<RandomBrickPowerUp.BrickModifier, float> chances = new Dictionary<RandomBrickPowerUp.BrickModifier, float>();

        public void AddChance(RandomBrickPowerUp.BrickModifier modifier, float chance)
        {
            this.chances[modifier] = chance;
            this.totalChance += chance;
        }

        public RandomBrickPowerUp.BrickModifier GetRandomBrickModifier()
        {
            // Random.Range with float bounds can return either end, so roll lies in 0..totalChance
            // inclusive.
            float roll = UnityEngine.Random.Range(0f, this.totalChance);
            float cumulativeChance = 0f;
            // Returns the first modifier whose running sum reaches the roll, visiting keys in the
            // dictionary's enumeration order. With weights 0.2 and 0.5 and a roll of 0.6, the
            // second key is returned.
            foreach (RandomBrickPowerUp.BrickModifier modifier in this.chances.Keys)
            {
                cumulativeChance += this.chances[modifier];
                if (cumulativeChance >= roll)
                {
                    return modifier;
                }
            }
            // Reached when the table is empty, or when float rounding leaves the roll above the
            // final sum.
            return RandomBrickPowerUp.BrickModifier.NONE;
        }
    }
}

public class MiniBaseController : MonoBehaviour
{
    private void Start()
    {
        // Registration here is paired with removal in OnDestroy.
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.RESET_GAME, new EventCallback(this._on_reset_state));
    }

    private void OnDestroy()
    {
        // Checks exists first so teardown does not reach for a manager that is gone.
        if (Singleton<EventManager>.exists)
        {
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.RESET_GAME, new EventCallback(this._on_reset_state));
        }
    }

    private void _on_reset_state(EventData eventData)
    {
        // Destroying the GameObject runs OnDestroy, which drops the listener.
        MonoBehaviour.Destroy(base.gameObject);
    }
}
