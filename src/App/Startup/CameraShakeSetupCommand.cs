/*
 * Configures the CameraShakeManager singleton at startup. It puts two scene objects into one shake
 * group, ties three shaker types to the events that start them, and names two events that stop the
 * current shake. Init is called only after all of these registrations, so everything is in place
 * before the manager initializes.
 */
using UnityEngine;
using Strings;

namespace App.Startup {
	public class CameraShakeSetupCommand : global::G.StartupTask
	{
		//constructor:
		public CameraShakeSetupCommand () : base(null, null) {}
		public override void Execute ()
		{
			//register game objects
            Singleton<CameraShakeManager>.Instance.RegisterShakeGroupObject(StringTable.IE(), GameObject.Find(StringTable.Ie()));
            Singleton<CameraShakeManager>.Instance.RegisterShakeGroupObject(StringTable.IE(), GameObject.Find(StringTable.IF()));

			//register shake starter 
			var brickPlacedShaker = new global::Game.Progression.ShakerStarter<BrickPlacedShaker>(new[]{StringTable.IE()}, new Vector2(0.1f, 0.13f), 0.2f, true);
            Singleton<CameraShakeManager>.Instance.RegisterShakeStarter(new[] { global::App.Definitions.GameEvent.BRICK_PLACED }, brickPlacedShaker);
			
			var largeBrickPlacedShaker = new global::Game.Progression.ShakerStarter<LargeBrickShaker>(new[]{StringTable.IE()}, new Vector2(0.18f, 0.0f), -1f, true);
            Singleton<CameraShakeManager>.Instance.RegisterShakeStarter(new[] { global::App.Definitions.ShakeEventNames.START_LARGE_BRICK_SHAKE }, largeBrickPlacedShaker);
			
			var roofShaker = new global::Game.Progression.ShakerStarter<RoofShaker>(new[]{StringTable.IE()}, new Vector2(0.18f, 0.0f), -1f, true);
            Singleton<CameraShakeManager>.Instance.RegisterShakeStarter(new[] { global::App.Definitions.ShakeEventNames.START_PERMANENT_HEAVY_SHAKE }, roofShaker);
			
            Singleton<CameraShakeManager>.Instance.RegisterShakeStopper(global::App.Definitions.ShakeEventNames.STOP_CURRENT_SHAKE);
            Singleton<CameraShakeManager>.Instance.RegisterShakeStopper(global::App.Definitions.GameEvent.END_GAME);

            //init manager
            Singleton<CameraShakeManager>.Instance.Init();
		}
	}
}
