/*
 * Power-up that takes the brick manager's current brick out of play. It counts the brick if it was
 * in one particular state, moves it through two state changes, and spawns a prefab at its
 * position.
 */
using App.Levels;
using Strings;
using UnityEngine;

namespace Game.Progression
{
	public class BrickStatePowerUp : PowerUpBase {
		private int _killAmount;
		
		public BrickStatePowerUp() : base(StringTable.GC()) {
		}
		
		protected override bool _Execute() {
			// With no current brick the power-up fails, and neither callback runs.
			if(Singleton<BrickManager>.Instance.currentBrick == null) {
				return false;
			}
			_RemoveBrick(Singleton<BrickManager>.Instance.currentBrick, true);
			_OnPowerUpExecuted();
			
			_OnPowerUpCompleted();
			
			return true;
		}
		
		public override void Cleanup() {
			base.Cleanup();
		}
		
		private void _RemoveBrick(Brick brick, bool addToThreshold) {
			if(brick.state == StringTable.ya()) {
				Singleton<VarManager>.Instance.AddToVar<int>(StringTable.Qt(), 1);
			}
			
			// The first state change passes no data; the second passes LevelData for the level.
			brick.ChangeState (StringTable.Yz(), null);
			
			brick.ChangeState (StringTable.yA(), new LevelData(level));
			
			Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.lz(), brick.transform.position, null);
		}
	}
}
