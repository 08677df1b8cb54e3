/*
 * Provides the shared power-up lifecycle plus two concrete power-ups and a minibase placer.
 * PowerUpBase.Execute runs a subclass's _Execute only while enabled, then broadcasts POWERUP_USED
 * and records the highest level used. Subclasses call _OnPowerUpExecuted, which disables the
 * power-up and raises Executed, and _OnPowerUpCompleted to raise Completed. Levels come from an
 * int var keyed by the power-up's id, and an event with that id raises AvailabilityChanged.
 * StabilizePowerUp changes the current brick's state in one step; SidePlatformSpawner places a
 * minibase prefab beside the tower, alternating sides.
 */
using System;
using App.Definitions;
using G;
using Game.Progression;
using Callbacks;
using Strings;
using UnityEngine;

namespace App.Levels
{
    public class PowerUpBase : MenuItem
    {
        /// <summary>
        /// Explicit accessors store handlers in private delegate fields, which only the protected
        /// _On methods invoke.
        /// </summary>
        public event PowerUpHandler Executed
        {
            add
            {
                this.onExecuted = (PowerUpHandler)Delegate.Combine(this.onExecuted, value);
            }
            remove
            {
                this.onExecuted = (PowerUpHandler)Delegate.Remove(this.onExecuted, value);
            }
        }

        public event PowerUpHandler Completed
        {
            add
            {
                this.onCompleted = (PowerUpHandler)Delegate.Combine(this.onCompleted, value);
            }
            remove
            {
                this.onCompleted = (PowerUpHandler)Delegate.Remove(this.onCompleted, value);
            }
        }

        public event PowerUpHandler AvailabilityChanged
        {
            add
            {
                this.onAvailabilityChanged = (PowerUpHandler)Delegate.Combine(this.onAvailabilityChanged, value);
            }
            remove
            {
                this.onAvailabilityChanged = (PowerUpHandler)Delegate.Remove(this.onAvailabilityChanged, value);
            }
        }

        public delegate void PowerUpHandler(PowerUpBase powerUp);

        /// <summary>
        /// Listens for an event named after the id; OnDestroy removes that listener.
        /// </summary>
        public PowerUpBase(string powerUpId) : base(powerUpId)
        {
            Singleton<EventManager>.Instance.AddEventListener(this.id, new EventCallback(this.OnAvailabilityEvent));
        }

        public bool available
        {
            get
            {
                return this.isEnabled;
            }
        }

        public bool instant
        {
            get
            {
                return this.isInstant;
            }
        }

        public Vector3 pickupPosition
        {
            set
            {
                this.pickupPos = value;
            }
        }

        /// <summary>
        /// Read fresh from the var keyed by id on each access, with negative values treated as 0.
        /// </summary>
        public int level
        {
            get
            {
                int var = Singleton<VarManager>.Instance.GetVar<int>(this.id);
                if (var < 0)
                {
                    var = 0;
                }
                return var;
            }
        }

        public bool isAvailable
        {
            get
            {
                return this._GetIsAvailable();
            }
        }

        public virtual bool Execute()
        {
            // A disabled power-up reports success without running _Execute or dispatching
            // anything.
            if (!this.isEnabled)
            {
                return true;
            }
            // A false result, which subclasses return when no current brick exists, skips the used
            // event and the level record.
            if (!this._Execute())
            {
                return false;
            }
            this._DispatchUsedEvent();
            // Keeps the var at the highest level used so far; a record of 1 and a use at level 2
            // stores 2.
            if (this.level > Singleton<VarManager>.Instance.GetVar<int>(StringTable.ii()))
            {
                Singleton<VarManager>.Instance.SetVar<int>(StringTable.ii(), this.level);
            }
            return true;
        }

        public virtual void Cleanup()
        {
        }

        public override string ToString()
        {
            return this.id;
        }

        public void Enable()
        {
            this.isEnabled = true;
        }

        public void Disable()
        {
            this.isEnabled = false;
        }

        public void OnDestroy()
        {
            if (Singleton<EventManager>.exists)
            {
                Singleton<EventManager>.Instance.RemoveEventListener(this.id, new EventCallback(this.OnAvailabilityEvent));
            }
        }

        protected virtual bool _Execute()
        {
            return true;
        }

        protected virtual void _Reset()
        {
            this.isEnabled = false;
        }

        private void OnAvailabilityEvent(EventData eventData)
        {
            this._OnAvailabilityChanged();
        }

        /// <summary>
        /// _Reset runs first, so Executed handlers already see the power-up disabled.
        /// </summary>
        protected virtual void _OnPowerUpExecuted()
        {
            this._Reset();
            if (this.onExecuted != null)
            {
                this.onExecuted(this);
            }
        }

        protected virtual void _OnPowerUpCompleted()
        {
            if (this.onCompleted != null)
            {
                this.onCompleted(this);
            }
        }

        protected virtual void _OnAvailabilityChanged()
        {
            if (this.onAvailabilityChanged != null)
            {
                this.onAvailabilityChanged(this);
            }
        }

        protected virtual void _DispatchUsedEvent()
        {
            Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.POWERUP_USED, this.id));
        }

        /// <summary>
        /// This default reads one shared var, so every subclass that does not override it gives the
        /// same answer.
        /// </summary>
        protected virtual bool _GetIsAvailable()
        {
            return Singleton<VarManager>.Instance.GetVar<int>(StringTable.My()) > 0;
        }

        public static string _BUTTON = StringTable.abf();

        protected bool isInstant;
        protected Vector3 pickupPos;
        protected bool isEnabled;
        private PowerUpBase.PowerUpHandler onExecuted;
        private PowerUpBase.PowerUpHandler onCompleted;
        private PowerUpBase.PowerUpHandler onAvailabilityChanged;
        public int spawnProbabilityWeight = 1;
    }

    public class StabilizePowerUp : PowerUpBase
    {
        public const int STABILIZE_ALL = 3;

        /// <summary>
        /// Levels 0, 1 and 2 map to the same pedLevel value, STABILIZE_ALL maps to int.MaxValue,
        /// and any other level leaves pedLevel at 0.
        /// </summary>
        private static int levelOne;

        private static int levelTwo = 1;

        private static int levelThree = 2;

        public StabilizePowerUp()
            : base(StringTable.GD())
        {
        }

        protected override bool _Execute()
        {
            if (Singleton<BrickManager>.Instance.currentBrick == null)
            {
                return false;
            }

            int pedLevel = 0;
            if (this.level == levelOne)
            {
                pedLevel = 0;
            }

            if (this.level == levelTwo)
            {
                pedLevel = 1;
            }

            if (this.level == levelThree)
            {
                pedLevel = 2;
            }

            if (this.level == STABILIZE_ALL)
            {
                pedLevel = int.MaxValue;
            }

            Brick brick = Singleton<BrickManager>.Instance.currentBrick;
            // The brick goes through one state straight into another, and the second state takes
            // the computed level in its parameters.
            brick.ChangeState(StringTable.Yz(), null);

            brick.ChangeState(StringTable.yB(), new BrickStateParams(pedLevel, 0f, false));

            Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.lz(), brick.transform.position, null);

            // Finishes in one step, raising Executed and then Completed before returning.
            this._OnPowerUpExecuted();
            this._OnPowerUpCompleted();
            return true;
        }
    }

    /// <summary>
    /// Sides alternate through the static DIRECTION, which all instances share. The first call
    /// places the minibase at x = -3 (mirrored), the next at +3, and so on.
    /// </summary>
    public class SidePlatformSpawner
    {
        private float heightOffset = 3f;

        public static int DIRECTION = -1;

        public void Init(int towerLevel)
        {
            GameObject minibaseGameObject = GameObject.Find(StringTable.yn());
            // Platform colliders are gathered before the new minibase is added under the same
            // parent, so it is never tested against itself.
            var platformColliders = minibaseGameObject.GetComponentsInChildren<PlatformCollider>();
            // The tower level is appended to the key, so level 2 adds "2" to the prefab name.
            var tempMiniBase = Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.Mk() + towerLevel, Vector3.zero, minibaseGameObject);
            var theLowestPosition = new Vector3();
            // This x of -12 is replaced below. The y is local, hence the parent's y is subtracted:
            // a var of 10, offset 3 and parent at y 2 give local y 11.
            theLowestPosition.x = -12f;
            // minus y of parent object
            theLowestPosition.y = Singleton<VarManager>.Instance.GetVar<float>(StringTable.fk()) + this.heightOffset - minibaseGameObject.transform.position.y;
            theLowestPosition.z = 5f;
            Vector3 spawnPosition = theLowestPosition;
            spawnPosition.x = DIRECTION * 3;
            DIRECTION *= -1;
            // A minibase on the left is mirrored by negating its x scale.
            if (spawnPosition.x < 0f)
            {
                Vector3 flippedScale = tempMiniBase.transform.localScale;
                flippedScale.x *= -1f;
                tempMiniBase.transform.localScale = flippedScale;
            }
            tempMiniBase.transform.localPosition = spawnPosition;
            tempMiniBase.transform.localRotation = default(Quaternion);
            var miniBaseColliders = tempMiniBase.GetComponentsInChildren<Collider>();
            // Starts from the first collider's bounds, so the prefab needs at least one collider,
            // then grows to enclose all of them.
            var miniBaseBounds = miniBaseColliders[0].bounds;
            foreach (Collider miniBaseCollider in miniBaseColliders)
            {
                miniBaseBounds.Encapsulate(miniBaseCollider.bounds);
            }
            bool isColliding = false;
            // The break leaves only the inner loop, so each overlapping platform is logged, though
            // one overlap is enough.
            foreach (PlatformCollider platformCollider in platformColliders)
            {
                foreach (Collider collider in platformCollider.GetComponentsInChildren<Collider>())
                {
                    if (collider.bounds.Intersects(miniBaseBounds))
                    {
                        isColliding = true;
                        NELogger.Log(StringTable.abd() + platformCollider.transform.position);
                        break;
                    }
                }
            }
            // On overlap the minibase moves to the mirrored world x and its scale flips, switching
            // sides; DIRECTION stays as already toggled.
            if (isColliding)
            {
                Vector3 position = tempMiniBase.transform.position;
                position.x *= -1f;
                tempMiniBase.transform.position = position;
                Vector3 localScale = tempMiniBase.transform.localScale;
                localScale.x *= -1f;
                tempMiniBase.transform.localScale = localScale;
            }
            Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.lz(), tempMiniBase.transform.position, null);
        }
    }
}
