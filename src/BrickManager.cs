/*
 * Manages the bricks of a tower game. It spawns a player-controlled brick above the current tower
 * top and draws the following brick from a shuffled bag of prefab indexes. Each Update it moves,
 * discards, removes or fades bricks and attaches danger labels. Game events registered in Start
 * drive the larger flow: a placed roof leads to scoring and a checkpoint, and a checkpoint freezes
 * the settled bricks with staggered delays before a chain of Invoke calls releases the current
 * brick again. Tower height is the highest of floor, platforms and settled bricks, and is
 * published to VarManager every frame. CreateBrick, SpawnRoof and RemoveBrick update _bricks and
 * nonFloatingBricks together, while RemoveFadeBrick drops a brick only from _bricks, so it still
 * counts toward tower levels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using App.Definitions;
using G;
using g;
using UnityEngine;
using Strings;
using Game.Progression;
using Random = UnityEngine.Random;

public class BrickManager : Singleton<BrickManager>
{
    #region variables

    //constants
    private const float BRICK_WIDTH = 3.24f;

    
    /// <summary>
    /// World y below which a brick in _bricks is removed outright by Update.
    /// </summary>
    public const float REMOVAL_Y = -10f;
    /// <summary>
    /// Frozen bricks more than this far below the tower base are turned into static fade bricks by
    /// Update.
    /// </summary>
    private const int BRICK_FADE_OUT_Y = 60;

    //public vars
    public GameObject[] objectPrefabs; // normal bricks
    public GameObject floor;
    public InputManager _inputManager;
    
    public float pierkTresshold = 1.5f;
    public int pierkBrickCount = 3;

    [HideInInspector]
    public float pierkAmount;
    
    /// <summary>
    /// Bag of prefab indexes not yet drawn by Pull; null until the first draw and set back to null
    /// by Reset.
    /// </summary>
    private ArrayList spawnableBrickNrBag;
    private int _labelCount = 0;

    /// <summary>
    /// Prefab indexes that FillBrickNrBag strips from the bag; rebuilt at game start and at every
    /// checkpoint from per-level settings.
    /// </summary>
    private ArrayList forbiddenBrickNumbers = new ArrayList();


    /// <summary>
    /// The brick the player currently steers; null between a collision and the next spawn. It is
    /// also the roof while the roof is being placed.
    /// </summary>
    private Brick _currentBrick;
    private GameObject brickHolder;
    private GameObject freezingBrickObj;
    /// <summary>
    /// Faded bricks that lost their Brick script; kept only so Update can keep shifting them and
    /// Reset can destroy them.
    /// </summary>
    private List<GameObject> frozenBricksToBeDestroyed = new List<GameObject>();
    private GameObject levelBricks;
    private Brick roofObj;
    /// <summary>
    /// Every live brick with a Brick component, including the roof and the controlled brick; drives
    /// height, removal and freezing.
    /// </summary>
    private List<Brick> _bricks = new List<Brick>();
    /// <summary>
    /// Game objects of bricks handed to freezeWithDelay, in freezing order; exposed as a copy
    /// through frozenBricks.
    /// </summary>
    private List<GameObject> _frozenBricks = new List<GameObject>();


    /// <summary>
    /// True for one second after NextBrick, which stops Update from spawning a replacement brick.
    /// </summary>
    private bool _swithingBrick = false;

    //tower height
    private float currentHeight;
    /// <summary>
    /// Number of bricks added during the last completed tower level, computed in
    /// CheckpointReachedHandler.
    /// </summary>
    private int _brickCountOfLastTowerLevel;
    /// <summary>
    /// Running nonFloatingBricks count recorded at the last checkpoint, the baseline for the next
    /// level's count.
    /// </summary>
    private int brickCountAtLastTowerLevel;
    /// <summary>
    /// True while a checkpoint freeze with a positive distance runs; blocks CreateNewBrick and
    /// enables CanFallingBrickFreeze.
    /// </summary>
    private bool freezingBricks = false;
    /// <summary>
    /// Same entries as _bricks, except that fade bricks stay here after RemoveFadeBrick, so the
    /// checkpoint count still includes them.
    /// </summary>
    private List<Brick> nonFloatingBricks = new List<Brick>();
    private List<Platform> _platforms = new List<Platform>();
    /// <summary>
    /// Blocks automatic spawning in Update; set by PauseSpawn and EndGame, cleared by ResumeSpawn
    /// and Reset.
    /// </summary>
    private bool spawnPausedByCheckpoint = true;

    #endregion

    #region freezing brick holder

    /// <summary>
    /// Write-only; CanFallingBrickFreeze reads the Brick component of this object as the freezing
    /// reference height.
    /// </summary>
    public GameObject freezingBrick
    {
        set { freezingBrickObj = value; }
    }

    #endregion

    #region raycast for mouse click

    /// <summary>
    /// Casts a ray from the stage camera through the screen point and returns true only when it
    /// hits no collider; the guiState argument is not read.
    /// </summary>
    private bool RaycastForMouseClick(int guiState, Vector2 screenPos)
    {
        Camera cam = Singleton<SceneManager>.Instance.GetObject(StringTable.StageCamera()).camera;

        Ray ray = cam.ScreenPointToRay(screenPos);

        bool hit = Physics.Raycast(ray, Mathf.Infinity);

        return !hit;
    }

    #endregion

    #region properties

    public Brick roof
    {
        get { return roofObj; }
    }


    public int brickCountOfLastTowerLevel
    {
        get { return _brickCountOfLastTowerLevel; }
    }

    #endregion

    #region unity methods

    // Use this for initialization
    private void Start()
    {
        // Bricks created by CreateBrick are parented to this object.
        brickHolder = GameObject.Find(StringTable.BrickHolder());
        
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, StartGame);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.END_GAME, EndGame);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_PLACED, BrickPlacedHandler);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.ROOF_PLACED, RoofPlacedHandler);
        Singleton<EventManager>.Instance.AddEventListener(StringTable.PhysicsPausedEvent(), PhysicsPausedHandler);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_REACHED, CheckpointReachedHandler);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_END, CheckpointEndHandler);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.REWARD_STAGE_ENTER, RewardOrTerminateEnterExit);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.TERMINATION_STAGE_ENTER, RewardOrTerminateEnterExit);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.REWARD_STAGE_EXIT, RewardOrTerminateEnterExit);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.TERMINATION_STAGE_EXIT, RewardOrTerminateEnterExit);

        // Runs after the listeners are registered, so the SNOW_STOP event dispatched by Reset
        // reaches the event system.
        Reset();
    }

    private void OnDestroy()
    {
        // Cancels the pending _FreezeBricksEnd, _DispatchCheckpointMsgMoveOut and _SwitchDone
        // calls so they do not fire on a destroyed manager.
        CancelInvoke();

        // Skips unregistering when the EventManager singleton is already gone during teardown.
        if (Singleton<EventManager>.exists)
        {
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, StartGame);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.END_GAME, EndGame);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_PLACED, BrickPlacedHandler);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.ROOF_PLACED, RoofPlacedHandler);
            Singleton<EventManager>.Instance.RemoveEventListener(StringTable.PhysicsPausedEvent(), PhysicsPausedHandler);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_REACHED, CheckpointReachedHandler);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_END, CheckpointEndHandler);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.REWARD_STAGE_ENTER, RewardOrTerminateEnterExit);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.TERMINATION_STAGE_ENTER, RewardOrTerminateEnterExit);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.REWARD_STAGE_EXIT, RewardOrTerminateEnterExit);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.TERMINATION_STAGE_EXIT, RewardOrTerminateEnterExit); 
        }

    }

    private void Update()
    {
        if (Singleton<StateManager>.Instance.state == StringTable.StateGame() ||
            Singleton<StateManager>.Instance.state == StringTable.StateTermination())
        {
            if (_bricks != null)
            {
                // In the game and termination states every brick and every faded brick is moved by
                // this speed per second in local space; for example a speed of 2 at 0.5 s per
                // frame raises each one by 1 unit.
                float offset_speed = Singleton<VarManager>.Instance.GetVar<float>(StringTable.CameraVerticalOffsetSpeed());
                if (offset_speed != 0)
                {
                    foreach (Brick brick in _bricks)
                    {
                        Vector3 pos = brick.transform.localPosition;
                        pos.y += offset_speed * Time.deltaTime;
                        brick.transform.localPosition = pos;
                    }
                    foreach (GameObject frozenBrick in frozenBricksToBeDestroyed)
                    {
                        Vector3 pos = frozenBrick.transform.localPosition;
                        pos.y += offset_speed * Time.deltaTime;
                        frozenBrick.transform.localPosition = pos;
                    }
                }
            }
        }
        // Height is refreshed every frame, before the early return, so TowerActualHeight stays
        // current outside play as well.
        UpdateHeight();
        // Outside play, the brick logic below runs only in the start and restart states.
        if (NETools.IsNotPlayingGame() && Singleton<StateManager>.Instance.state != StringTable.StateStart() &&
            Singleton<StateManager>.Instance.state != StringTable.StateRestart())
        {
            return;
        }

        // check if bricks should decay
        if (roofObj != null && roofObj.frozen == false && 
            roofObj.GetRealHeight() < Singleton<VarManager>.Instance.GetVar<float>(StringTable.TowerBaseHeight()))
        {
            // A roof that sinks below the tower base without freezing is forced into place rather
            // than discarded.
            roofObj.ForcePlaceBrick();
        }

        if (_currentBrick != null &&
            _currentBrick.GetComponent<Brick>().GetRealHeight() < Singleton<VarManager>.Instance.GetVar<float>(StringTable.TowerBaseHeight()))
        {
            // A controlled brick that sinks below the tower base is thrown away, which costs the
            // player that brick.
            DiscardBrick();
        }

        // A new brick appears only when none is controlled, no checkpoint pause is active and no
        // NextBrick switch is pending.
        if (_currentBrick == null && !spawnPausedByCheckpoint && !_swithingBrick)
        {
            CreateNewBrick();
        }

        if (_currentBrick != null)
        {
            _inputManager.updateControls(_currentBrick);
            if (_currentBrick.collided)
            {
                // The brick is released from control before the event is dispatched, so the next
                // Update can spawn a fresh one.
                Brick droppedBrick = _currentBrick;
                _currentBrick = null;
                Singleton<EventManager>.Instance.DispatchEvent(
                    new GameEvent(GameEvent.BRICK_COLLIDED, droppedBrick));
            }
        }


        // Removals are collected first and applied after the loop, because RemoveBrick and
        // RemoveFadeBrick change _bricks and a List cannot be changed while foreach walks it.
        List<Brick> dropBricks = new List<Brick>();
        List<Brick> fadeBricks = new List<Brick>();

        float tower_base = Singleton<VarManager>.Instance.GetVar<float>(StringTable.TowerBaseHeight());
        foreach (Brick brick in _bricks)
        {
            // The order of the checks matters: a brick below REMOVAL_Y is dropped even if frozen,
            // and only frozen bricks that remain become fade candidates.
            if (brick.transform.position.y < REMOVAL_Y)
            {
                dropBricks.Add(brick);
            }
            else if (brick.fallenOutOfScreen)
            {
                dropBricks.Add(brick);
            }
            else if (brick.frozen == true)
            {
                if (brick.transform.position.y < (tower_base - BRICK_FADE_OUT_Y))
                {
                    fadeBricks.Add(brick);
                }
            }
        }
            
        foreach (Brick brick in dropBricks)
        {
            RemoveBrick(brick);
            // Event bricks are removed silently, with no drop event or coin effect.
            if (brick.isEventBrick)
            {
                // event brick
            }
            else if (brick.fallenOutOfScreen)
            {
                Singleton<EventManager>.Instance.DispatchEvent(
                    new GameEvent(GameEvent.BRICK_DROPPED, brick));
                // The miss and coin effect plays only when DropBrickBonus is zero or more.
                if (Singleton<VarManager>.Instance.GetVar<int>(StringTable.DropBrickBonus()) >= 0)
                {
                    TriggerBrickDroppedEffect(brick);
                }
            }
        }
            
        foreach (Brick brick in fadeBricks)
        {
            RemoveFadeBrick(brick);
        }
            
        // danger lable
        foreach (Brick brick in _bricks)
        {
            // hasLabel ensures each falling brick gets at most one danger label, and only while it
            // is still above the tower base.
            if (brick.IsFalling() && brick.hasLabel == false)
            {
                if (brick.transform.position.y > Singleton<VarManager>.Instance.GetVar<float>(StringTable.TowerBaseHeight()))
                {
                    // The label is created at y 25 and given this brick and this manager, so its
                    // own script handles the rest.
                    GameObject label = Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.BrickWarning(), new Vector3(0, 25, 0), null);
                    label.transform.parent = GameObject.Find(StringTable.BrickLabelHolder()).transform;
                    label.GetComponent<DangerLabelBehaviour>().brick = brick;
                    label.GetComponent<DangerLabelBehaviour>().brickManager = this;
                    brick.hasLabel = true;
                }
            }
        }
    }

    private void UpdateHeight()
    {
        // Uses the non-forced calculation, so only placed or frozen bricks count and the falling
        // controlled brick is ignored.
        currentHeight = CalculateHeight(false);
        // Writes the variable only when the value changed, which avoids a VarManager update every
        // frame.
        if (currentHeight != Singleton<VarManager>.Instance.GetVar<float>(StringTable.TowerActualHeight()))
        {
            Singleton<VarManager>.Instance.SetVar<float>(StringTable.TowerActualHeight(), currentHeight);
        }
    }

    private void StartGame(EventData evt)
    {
        // The forbidden set is built before PickNextBrick, so the first previewed brick already
        // respects the level's restrictions.
        CalculateForebiddenBrickNumbers();
        PickNextBrick();
        ResumeSpawn();
    }

    /// <summary>
    /// Destroys every brick and faded brick and clears all lists and flags, leaving spawning
    /// enabled; _platforms and the listeners are kept.
    /// </summary>
    public void Reset()
    {
        foreach (Brick brick in _bricks)
        {
            Destroy(brick.gameObject);
        }
        foreach (GameObject frozenBrick in frozenBricksToBeDestroyed)
        {
            Destroy(frozenBrick);
        }
        currentHeight = 0;

        // Null forces FillBrickNrBag to refill the bag from every prefab on the next draw.
        spawnableBrickNrBag = null;

        _swithingBrick = false;

        _currentBrick = null;
        roofObj = null;
        _labelCount = 0;
        _bricks.Clear();
        frozenBricksToBeDestroyed.Clear();
        nonFloatingBricks.Clear();
        _frozenBricks.Clear();

        ClearForbiddenBrickNumbers();

        _brickCountOfLastTowerLevel = 0;
        brickCountAtLastTowerLevel = 0;
        freezingBricks = false;
        freezingBrickObj = null;
        spawnPausedByCheckpoint = false;

        Singleton<EventManager>.Instance.DispatchEvent(new EffectEvent(EffectEvent.SNOW_STOP, null));
    }

    #endregion

    #region the routines related to bricks

    /// <summary>
    /// Sets the flag that keeps Update from spawning; a brick already under control is not
    /// affected.
    /// </summary>
    public void PauseSpawn()
    {
        spawnPausedByCheckpoint = true;
    }

    public void ResumeSpawn()
    {
        spawnPausedByCheckpoint = false;
    }

    /// <summary>
    /// Spawns the brick previewed in NextBrickVar, then picks a new preview, so the preview always
    /// holds the brick that comes after the current one.
    /// </summary>
    public void CreateNewBrick()
    {
        if (freezingBricks)
        {
            // Returns without spawning, so Update keeps retrying every frame until the freeze
            // ends.
            return; // we are reaching a checkpoint - new bricks are forbidden
        }

        _currentBrick = SpawnBrick(Singleton<VarManager>.Instance.GetVar<int>(StringTable.NextBrickVar()), false);
        Brick brick = _currentBrick.GetComponent<Brick>();
        
        PickNextBrick();

        brick.SetUnderControl();
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.BRICK_SPAWNED, _currentBrick));
    }

    /// <summary>
    /// Places the brick at x 0, z 5, at height max(tower top, minTowerHeight) + brickSpawnOffset -
    /// 0.5; for example a top of 12 with offset 6 gives y 17.5. The forced height calculation
    /// counts all non-event bricks except the current one.
    /// </summary>
    public Brick SpawnBrick(int index, bool isEventBrick = false)
    {
        float height = CalculateHeight(true);
        if (height < Singleton<SettingsManager>.Instance.minTowerHeight)
        {
            height = Singleton<SettingsManager>.Instance.minTowerHeight;
        }

        height += Singleton<SettingsManager>.Instance.brickSpawnOffset - 0.5f;
        Brick brickComponent = CreateBrick(index, new Vector3(0, height, 5), isEventBrick);
            
        // spawn effect
        if (Singleton<VarManager>.Instance.GetVar<bool>(StringTable.SpawnEffectEnabled()))
        {
            Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.BrickGlow(), brickComponent.transform.position, null);
        }
        // Bricks of type L1 or L2 are turned 180 degrees about z on every spawn.
        RotateSpecialBrickRandomly(brickComponent, BrickSlot.L1, 180f);
        RotateSpecialBrickRandomly(brickComponent, BrickSlot.L2, 180f);
        
        return brickComponent;
    }

    /// <summary>
    /// Rotates about z by zvalue only when the brick's type equals btype; a null brick is ignored.
    /// </summary>
    private void RotateSpecialBrickRandomly(Brick brickComponent, BrickSlot btype, float zvalue)
    {
        if (brickComponent != null && brickComponent.type == btype)
        {
            brickComponent.gameObject.transform.Rotate(0, 0, zvalue);
        }
    }

    /// <summary>
    /// Instantiates objectPrefabs[index] under brickHolder and registers it in both brick lists;
    /// the index must be within objectPrefabs.
    /// </summary>
    public Brick CreateBrick(int index, Vector3 position, bool isEventBrick = false)
    {
        GameObject aux = objectPrefabs[index];
        
        GameObject brickObject =
            Instantiate(aux, position, Quaternion.identity) as GameObject;


        brickObject.transform.parent = brickHolder.transform;
        Brick brickComponent = brickObject.GetComponent<Brick>();

        brickComponent.isEventBrick = isEventBrick;
            
        // add reference
        _bricks.Add(brickComponent);
        nonFloatingBricks.Add(brickComponent);

        return brickComponent;
    }

    public void AddPlatform(Platform platform)
    {
        _platforms.Add(platform);
    }

    public void RemovePlatform(Platform platform)
    {
        _platforms.Remove(platform);
    }

    /// <summary>
    /// Removes the controlled brick with a glow effect and freezes the remaining bricks, making
    /// room for SpawnRoof.
    /// </summary>
    public void PrepareRoofSpawn()
    {
        if (_currentBrick != null)
        {
            Singleton<ResourceManager>.Instance.InstantiateByName(
                StringTable.BrickGlow(),
                _currentBrick.transform.position,
                null);
            
            RemoveBrick(_currentBrick);
        }

        FreezeBricks(0); // immediately freeze all the existing bricks
    }

    /// <summary>
    /// Uses the same spawn height rule as SpawnBrick, but loads the prefab named by RoofVar plus
    /// the brick suffix and sets no parent on it.
    /// </summary>
    public void SpawnRoof()
    {
        float height = CalculateHeight(true);
        if (height < Singleton<SettingsManager>.Instance.minTowerHeight)
        {
            height = Singleton<SettingsManager>.Instance.minTowerHeight;
        }

        height += Singleton<SettingsManager>.Instance.brickSpawnOffset - 0.5f;

        // give control of the brick to the player
        GameObject brickObject =
            Singleton<ResourceManager>.Instance.InstantiateByName(
                Singleton<VarManager>.Instance.GetVar<string>(StringTable.RoofVar()) + StringTable.BrickSuffix(),
                new Vector3(0, height, 5),
                null);

        Brick brickComponent = brickObject.GetComponent<Brick>();
        _bricks.Add(brickComponent);
        nonFloatingBricks.Add(brickComponent);
            
        Singleton<ResourceManager>.Instance.InstantiateByName(
            StringTable.BrickGlow(),
            brickObject.transform.position,
            null);

        _currentBrick = brickComponent;
        // roofObj and _currentBrick refer to the same brick until placement, which
        // BrickPlacedHandler tests to recognise the roof landing.
        roofObj = _currentBrick;
        brickComponent.SetUnderControl();
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.ROOF_SPAWNED, null));
    }

    /// <summary>
    /// Removes the roof and spawns a normal brick right away, which bypasses the spawn-pause and
    /// switch checks in Update.
    /// </summary>
    public void RemoveRoof()
    {
        if (roofObj != null)
        {
            RemoveBrick(roofObj);
            roofObj = null;
            CreateNewBrick();
        }           
    }

    public void PickNextBrick()
    {
        // Pull draws without replacement, so every allowed index appears once before the bag is
        // refilled.
        Singleton<VarManager>.Instance.SetVar<int>(StringTable.NextBrickVar(), Pull());
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.NEXT_BRICK_PICKED, null));
    }

    /// <summary>
    /// Removes the brick from both lists and dispatches BRICK_REMOVED before Destroy is called, so
    /// listeners still receive the live object.
    /// </summary>
    public void RemoveBrick(Brick brick)
    {
        _bricks.Remove(brick);
        nonFloatingBricks.Remove(brick);

        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.BRICK_REMOVED, brick));
            
        Destroy(brick.gameObject);
    }

    /// <summary>
    /// Only an ordinary controlled brick is discarded; the roof is never discarded here.
    /// </summary>
    private void DiscardBrick()
    {
        if (_currentBrick != null && _currentBrick != roofObj)
        {
            RemoveBrick(_currentBrick);

            Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.BRICK_DISCARDED, null));

            if (Singleton<VarManager>.Instance.GetVar<int>(StringTable.DropBrickBonus()) >= 0)
            {
                TriggerBrickDroppedEffect(_currentBrick);
            }
        }
    }

    public void DeleteCurrentBrick()
    {
        DiscardBrick();
    }

    /// <summary>
    /// Swaps the controlled brick for a new one: it shows a glow, discards the brick and blocks
    /// spawning for one second until _SwitchDone clears the flag.
    /// </summary>
    public void NextBrick()
    {
        if (_currentBrick != null && _currentBrick != roofObj)
        {
            _swithingBrick = true;
            Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.BrickGlow(), _currentBrick.transform.position, null);

            DiscardBrick();
            Invoke("_SwitchDone", 1.0f);
        }
    }

    private void _SwitchDone()
    {
        _swithingBrick = false;
    }

    /// <summary>
    /// Turns a deep frozen brick into inert scenery: the Brick script, rigidbody and colliders are
    /// destroyed, and the object moves to frozenBricksToBeDestroyed so it keeps moving with the
    /// camera offset.
    /// </summary>
    private void RemoveFadeBrick(Brick brick)
    {
        _bricks.Remove(brick);

        GameObject brickObj = brick.gameObject;
        frozenBricksToBeDestroyed.Add(brickObj);

        Collider[] allColliders = brickObj.GetComponentsInChildren<Collider>();
        // This looks up BrickCollider on the manager's own game object, not on the brick.
        BrickCollider collidersScript = this.gameObject.GetComponent<BrickCollider>();

        // destroy the brick script, rigid body component and collider component to make it immovable
        Destroy(brick);
        Destroy(brickObj.rigidbody);
        if (collidersScript != null)
        {
            Destroy(collidersScript);
        }
        foreach (Collider col in allColliders)
        {
            Destroy(col);
        }
    }

    /// <summary>
    /// Freezes every settled brick except the roof, the controlled brick and already frozen ones,
    /// while the controlled brick is stopped and set floating. A positive distance marks a
    /// checkpoint freeze; zero freezes without blocking new bricks.
    /// </summary>
    public void FreezeBricks(float distance)
    {
        freezingBricks = (distance > 0);
        if (distance > 0)
        {
            Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.CHECKPOINT_BEGIN_FREEZING, distance));
        }
        if (_currentBrick != null)
        {
            _currentBrick.setMoveDown(false);
            _currentBrick.floating = true;
        }

        List<Brick> toBeFrozen = new List<Brick>();
        foreach (Brick brick in _bricks)
        {
            if (brick == roofObj)
            {
                continue;
            }
            if (brick == _currentBrick)
            {
                continue;
            }
            if (brick.frozen == true)
            {
                continue;
            }
            toBeFrozen.Add(brick);
        }
        // Freezing is spread over distance / checkpointSpeedPerSecond seconds; for example a
        // distance of 10 at 5 per second gives 2 s, four bricks get delays 0, 0.5, 1 and 1.5 s,
        // and the end call fires after 2.2 s.
        float time = distance / Singleton<SettingsManager>.Instance.checkpointSpeedPerSecond;

        if (Equals(distance, 0f))
        {
            // With no distance there is no freeze animation to wait for, so the end call comes
            // after a fixed 0.5 s.
            Invoke("_FreezeBricksEnd", 0.5f);
        }
        else
        {
            Invoke("_FreezeBricksEnd", time + 0.2f);
        }

        float delay = time / toBeFrozen.Count;
        float curDelay = 0f;
        foreach (Brick brick in toBeFrozen)
        {
            brick.freezeWithDelay(curDelay);
            // Only a checkpoint freeze (distance above zero) shows coins on the frozen bricks.
            brick.needAddCoinEffect = (distance > 0);
            curDelay += delay;
            _frozenBricks.Add(brick.gameObject);
            // Reparenting to the floor makes the frozen bricks part of the floor object.
            brick.transform.parent = floor.transform;
        }
    }

    /// <summary>
    /// First step of the release chain: it reports whether this was a checkpoint freeze, then one
    /// second later the message moves out and the controlled brick is released.
    /// </summary>
    private void _FreezeBricksEnd()
    {
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.CHECKPOINT_SOLIDIFIED, freezingBricks));
        Invoke("_DispatchCheckpointMsgMoveOut", 1f);
    }

    private void _DispatchCheckpointMsgMoveOut()
    {
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.CHECKPOINT_MSG_MOVE_OUT, null));
        _ContinueBrickWork();
    }


    /// <summary>
    /// Clearing the flag lets CreateNewBrick spawn again and stops CanFallingBrickFreeze from
    /// returning true.
    /// </summary>
    private void CheckpointEndHandler(EventData evt)
    {
        freezingBricks = false;
    }

    /// <summary>
    /// Undoes the hold that FreezeBricks put on the controlled brick and clears the freezing
    /// reference object.
    /// </summary>
    private void _ContinueBrickWork()
    {
        freezingBrickObj = null;
        if (_currentBrick != null)
        {
            _currentBrick.setMoveDown(true);
            _currentBrick.floating = false;
        }
    }

    /// <summary>
    /// Returns a copy, so callers cannot change the manager's list.
    /// </summary>
    public List<GameObject> frozenBricks
    {
        get { return new List<GameObject>(_frozenBricks); }
    }

    /// <summary>
    /// Returns a copy; assignments are ignored.
    /// </summary>
    public List<Brick> bricks
    {
        get { return new List<Brick>(_bricks); }
        set { }
    }

    public Brick currentBrick
    {
        get { return _currentBrick; }
        set { _currentBrick = value; }
    }

    #endregion

    #region event listeners

    /// <summary>
    /// Acts only when the placed brick is the roof: it re-measures the height with the roof now
    /// counted and then raises ROOF_PLACED, which this class also handles.
    /// </summary>
    private void BrickPlacedHandler(EventData evt)
    {
        // the target for calculating tower's height becomes the roof
        if (roofObj != null && _currentBrick == roofObj)
        {
            UpdateHeight();

            Singleton<EventManager>.Instance.DispatchEvent(
                new GameEvent(GameEvent.ROOF_PLACED, roofObj));
        }
    }

    private void RoofPlacedHandler(EventData evt)
    {
        CheckpointReached();
    }

    /// <summary>
    /// Applies the paused flag to every brick but the controlled one and wakes each rigidbody so a
    /// resting body picks up the change.
    /// </summary>
    private void PhysicsPausedHandler(EventData evt)
    {
        // The event payload must be a ValueBox<bool>; any other payload makes this cast throw.
        ValueBox<bool> payload = (ValueBox<bool>) evt.data;
        foreach (Brick brick in _bricks)
        {
            if (brick == _currentBrick)
            {
                continue;
            }
            brick.physicsPaused = payload.val;
            brick.rigidbody.WakeUp();
        }       
    }

    private void RewardOrTerminateEnterExit(EventData evt)
    {
        updateCurBrickSpeed();
    }

    #endregion

    #region private methods

    /// <summary>
    /// Places the roof into the world and scores it with the roof flag set.
    /// </summary>
    private void CheckpointReached()
    {
        if (roofObj != null)
        {
            roofObj.PlaceInWorld(false);
            Singleton<ScoreManager>.Instance.AddScoreForBrick(roof, true);
        }
    }

    /// <summary>
    /// Freezes every brick, destroys the controlled brick unless it is the roof and stops further
    /// spawning.
    /// </summary>
    private void EndGame(EventData evt)
    {
        foreach (Brick brick in _bricks)
        {
            if (brick != null)
            {
                brick.Freeze(false, true);
            }
        }
        if (_currentBrick != null && _currentBrick != roofObj)
        {
            _bricks.Remove(_currentBrick);
            nonFloatingBricks.Remove(_currentBrick);
            Destroy(_currentBrick.gameObject);
        }

        PauseSpawn();
    }

    public void UpdateCurBrickSpeed()
    {
        updateCurBrickSpeed();
    }

    /// <summary>
    /// Speed grows with the level n = BricksNumeric + 1 as A * B^n * n + C, capped at
    /// increasedDropSpeedMax; for example A 0.5, B 1.1, C 1 and n 2 give 0.5 * 1.21 * 2 + 1 = 2.21.
    /// The stored value read first is overwritten.
    /// </summary>
    private void updateCurBrickSpeed()
    {
        float step = Singleton<VarManager>.Instance.GetVar<float>(StringTable.CurrentBrickSpeed());
        float speedA = Singleton<SettingsManager>.Instance.dropDownSpeedParameterA;
        float speedB = Singleton<SettingsManager>.Instance.dropDownSpeedParameterB;
        float speedC = Singleton<SettingsManager>.Instance.dropDownSpeedParameterC;
        float levelCount = Singleton<VarManager>.Instance.GetVar<int>(StringTable.BricksNumeric()) + 1;

        step = speedA * Mathf.Pow(speedB, levelCount) * levelCount + speedC;
        if (step > Singleton<SettingsManager>.Instance.increasedDropSpeedMax)
        {
            step = Singleton<SettingsManager>.Instance.increasedDropSpeedMax;
        }

        // The reward and termination stages can only raise the speed, to at least their own
        // setting.
        if (Singleton<RewardStage>.Instance.rewarding)
        {
            step = Mathf.Max(Singleton<SettingsManager>.Instance.rewardingBrickSpeed, step);
        }
        if (Singleton<RewardStage>.Instance.terminating)
        {
            step = Mathf.Max(Singleton<SettingsManager>.Instance.terminatingBrickSpeed, step);
        }

        Singleton<VarManager>.Instance.SetVar<float>(StringTable.CurrentBrickSpeed(), step);
    }

    /// <summary>
    /// Starts a new tower level: it moves the controlled brick up, counts the bricks of the
    /// finished level, updates speed and forbidden bricks and adds the level score.
    /// </summary>
    private void CheckpointReachedHandler(EventData evt)
    {
        if (_currentBrick != null)
        {
            _currentBrick.MoveUp();
        }

        // For example 25 bricks now and 18 at the previous checkpoint give 7 bricks for this
        // level.
        _brickCountOfLastTowerLevel = nonFloatingBricks.Count - brickCountAtLastTowerLevel;
        brickCountAtLastTowerLevel = nonFloatingBricks.Count;
        updateCurBrickSpeed();
        CalculateForebiddenBrickNumbers();
        Singleton<ScoreManager>.Instance.AddScoreForTowerLevelAchieved(_brickCountOfLastTowerLevel);
    }

    /// <summary>
    /// Draws a random index from the bag and removes it, so the draw works as a shuffle without
    /// repeats.
    /// </summary>
    private int Pull()
    {
        FillBrickNrBag();
        int index = Random.Range(0, spawnableBrickNrBag.Count);
        int bricknr = (int)spawnableBrickNrBag[index];
        // ArrayList.Remove deletes the first matching value; each index appears in the bag once,
        // so this is the drawn entry.
        spawnableBrickNrBag.Remove(bricknr);
        return bricknr;
    }

    /// <summary>
    /// Refills the bag with every prefab index when it is null or empty, then strips forbidden
    /// indexes on every call, including from a bag that was filled earlier.
    /// </summary>
    private void FillBrickNrBag()
    {
        if (spawnableBrickNrBag == null || spawnableBrickNrBag.Count == 0)
        {
            spawnableBrickNrBag = new ArrayList();

            for (int i = 0; i < objectPrefabs.Length; i++)
            {
                spawnableBrickNrBag.Add(i);
            }
        }         

        // remove forbidden ones
        if (forbiddenBrickNumbers.Count > 0)
        {
            foreach (int forbiddenOne in forbiddenBrickNumbers)
            {
                if (spawnableBrickNrBag.Contains(forbiddenOne))
                {
                    spawnableBrickNrBag.Remove(forbiddenOne);
                }
            }
        }

        if (spawnableBrickNrBag.Count == 0)
        {
            // When stripping empties the bag, the method calls itself to start from a full bag
            // again.
            FillBrickNrBag();
        }
    }

    public bool IsBrickNrAvailable(int nr)
    {
        return !forbiddenBrickNumbers.Contains(nr);
    }

    /// <summary>
    /// Returns the highest real height among the floor, platforms and counted bricks, starting from
    /// 0. Event bricks and the controlled brick never count; other bricks count when placed or
    /// frozen, or always when forceCalculation is true.
    /// </summary>
    public float CalculateHeight(bool forceCalculation = false)
    {
        float height = 0;

        // check floor
        if (floor != null)
        {
            Floor f = floor.GetComponent<Floor>();
            height = f.GetRealHeight();
        }

        // check platforms
        foreach (Platform platform in _platforms)
        {
            height = Mathf.Max(height, platform.GetRealHeight());
        }
        // check bricks
        foreach (Brick brick in _bricks)
        {
            if (!brick.isEventBrick) // no calculations from eventbricks
            {
                if (brick.placed || brick.frozen || forceCalculation)
                {
                    // ignore the current brick
                    if (brick != _currentBrick)
                    {
                        float realHeight = brick.GetRealHeight();
                        if (realHeight > height)
                        {
                            height = realHeight;
                        }
                    }
                }
            }
        }
        return height;
    }

    /// <summary>
    /// Finds how far left and right the supports under a brick reach. Supports whose top rises
    /// above the lower band start widen xmin, and those above the upper band start widen xmax; when
    /// none is found, the brick's own edges are used.
    /// </summary>
    public WidthRange GetWidthExRangeForBrick(Brick brick)
    {
        float xmin = float.MaxValue;
        float xmax = float.MinValue;
        
        Rect leftAndRigthBottom = brick.GetLeftAndRigthBottom();
        float brickBottom = leftAndRigthBottom.yMin;
        float brickHeight = leftAndRigthBottom.height;

        // Lower band runs from heigthDiffForExWidth below the brick bottom up to the bottom; only
        // its start is compared below.
        WidthRange bottomOverlappingRange = new WidthRange(brickBottom - Singleton<SettingsManager>.Instance.heigthDiffForExWidth, brickBottom);
        // This band is measured from the bottom plus the rect height.
        WidthRange topOverlappingRange = new WidthRange(brickBottom + brickHeight - Singleton<SettingsManager>.Instance.heigthDiffForExWidth, brickBottom + brickHeight);
        

        // check floor
        if (floor != null)
        {
            Floor f = floor.GetComponent<Floor>();
            WidthRange floorRange = Singleton<WorldManager>.Instance.currentFloorWidthRange;
            
            if (floorRange != null)
            {
                // The floor uses realHeight and the width range of the current floor held by
                // WorldManager; with no range set, the floor is ignored.
                if ( f.realHeight > bottomOverlappingRange.from )
                {
                    xmin = floorRange.from;
                }
                if ( f.realHeight > topOverlappingRange.from )
                {
                    xmax = floorRange.Max;
                }
            }
        }

        // check platforms
        foreach (Platform platform in _platforms)
        {
            float h = platform.GetRealHeight();
            if (h > bottomOverlappingRange.from)
            {
                // CalculateWidthRange runs before realLeft or realRight is read, so the platform's
                // edges are current.
                platform.CalculateWidthRange();
                xmin = Mathf.Min(platform.realLeft, xmin);
            }
            if (h > topOverlappingRange.from)
            {
                platform.CalculateWidthRange();
                xmax = Mathf.Max(platform.realRight, xmax);
            }
        }
            
        
        // check bricks
        foreach (Brick farAwayBrick in _bricks)
        {
            if (!farAwayBrick.isEventBrick) // no calculations from eventbricks
            {
                if (farAwayBrick.placed || farAwayBrick.frozen)
                {
                    if (farAwayBrick != brick)
                    {
                        // A brick passes this check when its real height exceeds the lower of the
                        // two band starts; each collider is then tested on its own against each
                        // band.
                        if (farAwayBrick.GetRealHeight() > bottomOverlappingRange.from || 
                            farAwayBrick.GetRealHeight() > topOverlappingRange.from)
                        {
                            Collider[] allColliders =
                                farAwayBrick.collisionController.colliders;
								
                            foreach (Collider coll in allColliders)
                            {
                                float colheight = coll.bounds.max.y;
                                if (colheight > bottomOverlappingRange.from)
                                {
                                    xmin = Mathf.Min(coll.bounds.min.x, xmin);
                                }
                                if (colheight > topOverlappingRange.from)
                                {
                                    xmax = Mathf.Max(coll.bounds.max.x, xmax);
                                }
                            }
                        }
                    }
                }
            }
        }

        if (xmin.Equals(float.MaxValue))
        {
            NELogger.Log("BrickManger: xmin not found.");
            xmin = brick.GetRealLeft();
        }

        if (xmax.Equals(float.MinValue))
        {
            NELogger.Log("BrickManger: xmax not found.");
            xmax = brick.GetRealRight();
        }

        return new WidthRange(xmin, xmax);
    }

    /// <summary>
    /// Returns a comparer that orders GameObjects by world y, lowest first.
    /// </summary>
    public static IComparer sortBricksByHeight()
    {
        return new HeightComparer();
    }

    private class HeightComparer : IComparer
    {
        /// <summary>
        /// Both arguments must be GameObjects, otherwise the casts throw; equal heights compare as
        /// 0.
        /// </summary>
        int IComparer.Compare(object a, object b)
        {
            GameObject c = (GameObject) a;
            GameObject d = (GameObject) b;

            if (c.transform.position.y > d.transform.position.y)
            {
                return 1;
            }

            if (c.transform.position.y < d.transform.position.y)
            {
                return -1;
            }

            return 0;
        }
    }

    /// <summary>
    /// Horizontal interval; the upper bound is named Max.
    /// </summary>
    public class WidthRange
    {
        public float from;
        public float Max;

        public WidthRange(float from, float to)
        {
            this.from = from;
            this.Max = to;
        }

        /// <summary>
        /// Excludes the lower bound and includes the upper; for example with from 1 and Max 3, 1
        /// gives false and 3 gives true.
        /// </summary>
        public bool InRange(float value)
        {
            return (value > from && (value < Max || value.Equals(Max)));
        }
    }


    [HideInInspector]
    public int labelCount
    {
        get { return _labelCount; }
        set { _labelCount = value; }
    }

    /// <summary>
    /// Adds the number only once, so repeated calls do not create duplicates.
    /// </summary>
    public void AddForbiddenBrickNumber(int forbiddenNr)
    {
        if (!forbiddenBrickNumbers.Contains(forbiddenNr))
        {
            forbiddenBrickNumbers.Add(forbiddenNr);
        }
    }

    public void RemoveForbiddenBrickNumber(int allowedNr)
    {
        if (forbiddenBrickNumbers.Contains(allowedNr))
        {
            forbiddenBrickNumbers.Remove(allowedNr);
        }
    }

    /// <summary>
    /// Replaces the list with a new empty one.
    /// </summary>
    public void ClearForbiddenBrickNumbers()
    {
        forbiddenBrickNumbers = new ArrayList();
    }

    /// <summary>
    /// Plays a miss animation at twice its scale 3 units above the brick, shows coin effects there
    /// and adds coinPerDroppedBrick to TotalCoins.
    /// </summary>
    private void TriggerBrickDroppedEffect(Brick brick)
    {
        GameObject missObject =
                        Singleton<ResourceManager>.Instance.InstantiateByName(
                            StringTable.MissBrick(),
                            new Vector3(brick.transform.position.x,
                                        brick.transform.position.y + 3, 5),
                            null);
        missObject.transform.localScale = new Vector3(2, 2, 1);
        tk2dSpriteAnimator animator = missObject.GetComponent<tk2dSpriteAnimator>();
        animator.Play();
        // The callback destroys the miss object once its animation ends.
        animator.AnimationCompleted = AnimationCompletedFading;

        AddCoinsEffect(
            Singleton<SettingsManager>.Instance.coinPerDroppedBrick,
            new Vector3(brick.transform.position.x,
                        brick.transform.position.y + 3, 5));

        Singleton<VarManager>.Instance.AddToVar<int>(StringTable.TotalCoins(),
                       Singleton<SettingsManager>.Instance.coinPerDroppedBrick);

            
    }

    private void AnimationCompletedFading(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        // Clears the callback first so it cannot fire again for the destroyed object.
        animator.AnimationCompleted = null;
        Destroy(animator.gameObject);
    }

    private void AnimationCompletedFrozen(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        animator.transform.position = new Vector3(0, -100, 0);
    }
    
    /// <summary>
    /// Starts one delayed coin per count, the first after 0.3 s, with larger counts spaced more
    /// tightly; for example 5 coins are 0.22 s apart and appear at 0.3, 0.52, 0.74, 0.96 and 1.18
    /// s.
    /// </summary>
    public void AddCoinsEffect(int coinCount, Vector3 position)
    {
        float beginTime = 0.3f;
        float offset = 0.3f;
        if (coinCount >= 10)
        {
            offset = 0.14f;
        } else if (coinCount >= 4)
        {
            offset = 0.22f;
        }
        for (int i = 0; i < coinCount; i++)
        {
            StartCoroutine(NewCoinEffect(beginTime, position));
            beginTime += offset;
        }
    }
    
    /// <summary>
    /// After the delay it spawns a coin 2 units lower in z, shifted by up to 0.5 in x, and has
    /// iTween move it with a completion callback aimed at the coin itself.
    /// </summary>
    private IEnumerator NewCoinEffect(float time, Vector3 position)
    {
       yield return new WaitForSeconds(time);
        
        position.z -=2;
        position.x += Random.Range(-0.5f, 0.5f);
       GameObject coin = Singleton<ResourceManager>.Instance.InstantiateByName(
                        StringTable.CoinEffect(),
                        position,
                        null);
                        
       Hashtable s6 = new Hashtable();
        s6.Add(StringTable.AmountKey(), 0.5f);
        s6.Add(StringTable.StringAt43(), 2);
        s6.Add(StringTable.OnCompleteKey(), "_DestroyGameObj");
        s6.Add(StringTable.OnCompleteTargetKey(), coin);
        iTween.MoveAdd(coin, s6);

    }

    /// <summary>
    /// True only during a checkpoint freeze that has a reference brick, and only for a falling
    /// brick whose bottom is below that brick's top.
    /// </summary>
    public bool CanFallingBrickFreeze(Brick brick)
    {
        if (freezingBricks && freezingBrickObj != null && brick.IsFalling())
        {
            Brick freezingBrick = freezingBrickObj.GetComponent<Brick>();
            if (freezingBrick != null)
            {
                if (brick.GetRealBottom() < freezingBrick.GetRealHeight())
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Rebuilds the forbidden list from the SettingsManager field named by the row prefix plus the
    /// level number. For example a value of "2;5;;x;-1" forbids 2 and 5, because empty parts are
    /// dropped and unparsable or negative entries are skipped.
    /// </summary>
    private void CalculateForebiddenBrickNumbers()
    {
        forbiddenBrickNumbers.Clear();

        int levelCount = Singleton<VarManager>.Instance.GetVar<int>(StringTable.BricksNumeric()) + 1;

        string field = StringTable.ForbiddenBricksInRow() + levelCount;

        SettingsManager settingsManager = Singleton<SettingsManager>.Instance;
        // When no field exists for this level, the list stays empty and every brick is allowed.
        if (settingsManager.GetType().GetField(field) == null)
        {
            return;
        }

        string values =
            settingsManager.GetType().GetField(field).GetValue(Singleton<SettingsManager>.Instance) as string;
        string[] allValues = values.Split(new char[] {';'}, StringSplitOptions.RemoveEmptyEntries);

        int length = allValues.GetLength(0);

        for (int i = 0; i < length; i++)
        {
            int val = -1;
            if (int.TryParse(allValues[i], out val))
            {
                if (val >= 0)
                {
                    AddForbiddenBrickNumber(val);
                }
            }
        }
    }

    #endregion
}
