/*
 * Lifts the current brick to a set height above a stored float var, builds a side minibase (levels
 * 0 to 2) or a vine (level 3 and up), then lets the brick fall again. _Execute marks the brick
 * floating and either tweens it up and waits for MoveCompleted, or runs the minibase step at once.
 * The vine path finishes only when VineBuilder raises OnMinibasePositioned.
 */
using App.Definitions;
using Strings;
using UnityEngine;

namespace App.Levels
{
	public class MinibasePowerUp : PowerUpBase
	{
		/// <summary>
		/// Offsets added to the stored var, one per level 0 to 3; level 1 with a var of 20 gives a
		/// target y of 33.
		/// </summary>
		private float height_level1 = 9f;

		private float height_level2 = 13f;

		private float height_level3 = 16f;

		private float height_level4 = 25f;

		public MinibasePowerUp() : base(StringTable.Gc())
		{
		}

		protected override bool _Execute()
		{
			if (Singleton<BrickManager>.Instance.currentBrick == null)
			{
				return false;
			}

			Singleton<BrickManager>.Instance.currentBrick.GetComponent<Brick>().floating = true;

			Vector3 position = Singleton<BrickManager>.Instance.currentBrick.transform.position;
			if (level == 0)
			{
				position.y = Singleton<VarManager>.Instance.GetVar<float>(StringTable.fk()) + height_level1;
			}
			if (level == 1)
			{
				position.y = Singleton<VarManager>.Instance.GetVar<float>(StringTable.fk()) + height_level2;
			}
			if (level == 2)
			{
				position.y = Singleton<VarManager>.Instance.GetVar<float>(StringTable.fk()) + height_level3;
			}
			if (level == 3)
			{
				position.y = Singleton<VarManager>.Instance.GetVar<float>(StringTable.fk()) + height_level4;
			}
			// The brick only ever moves up. A brick already at or above the target, or a level
			// above 3 where no branch changed y, skips the tween. For levels 0 to 2 on that path,
			// Completed is raised before Executed below.
			if (Singleton<BrickManager>.Instance.currentBrick.transform.position.y < position.y)
			{
				Singleton<BrickManager>.Instance.currentBrick.GetComponent<Brick>().MoveCompleted += this._on_brick_moved;
				Singleton<BrickManager>.Instance.currentBrick.GetComponent<Brick>().MoveToPostion(position);
			}
			else
			{
				this._on_brick_moved();
			}
			this._OnPowerUpExecuted();
			return true;
		}

		private void _on_brick_moved(Brick brick)
		{
			// Unsubscribes so later moves of the same brick do not rerun the minibase step.
			brick.MoveCompleted -= this._on_brick_moved;
			this._on_brick_moved();
		}

		private void _on_brick_moved()
		{
			Singleton<EventManager>.Instance.DispatchEvent(new MinibaseSpawnedEvent(MinibaseSpawnedEvent.MINIBASE_SPAWNED, null));
			if (level < 3)
			{
				var sidePlatformSpawner = new SidePlatformSpawner();
				sidePlatformSpawner.Init(level);
				this._on_minibase_for_brick();
				return;
			}
			var vineBuilder = new VineBuilder();
			vineBuilder.OnMinibasePositioned += this._on_minibase_for_brick;
			vineBuilder.Init(level);
		}

		private void _on_minibase_for_brick()
		{
			_OnPowerUpCompleted();
			// Floating is cleared, or spawning resumed, only in these three states. If the brick
			// is gone by now, spawning resumes unless a tutorial in the first state disables brick
			// spawns.
			if (Singleton<StateManager>.Instance.state == StringTable.Sm() || Singleton<StateManager>.Instance.state == StringTable.SN() || Singleton<StateManager>.Instance.state == StringTable.SR())
			{
				if (Singleton<BrickManager>.Instance.currentBrick == null)
				{
					if (Singleton<StateManager>.Instance.state == StringTable.Sm() && Singleton<TutorialsManager>.Instance.hasActiveTutorial && !Singleton<TutorialsManager>.Instance.currentTutorial.brickSpawnEnabled)
					{
						return;
					}
					Singleton<BrickManager>.Instance.ResumeSpawn();
					return;
				}
				else if (!Singleton<TutorialsManager>.Instance.hasActiveTutorial)
				{
					Singleton<BrickManager>.Instance.currentBrick.GetComponent<Brick>().floating = false;
				}
			}
		}
	}
}
