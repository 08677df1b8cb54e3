/*
 * Parameter objects passed as the param of BrickStateController.Enable. LevelData carries the
 * level number read by golden bricks. BrickStateParams carries the depth, delay and solidify flag
 * used for stabilization.
 */
namespace Game.Progression {
	public class LevelComponent : Event {
		
	}
	
	public class LevelData : LevelComponent {
		public int level;
		
		public LevelData(int level) {
			this.level = level;
		}
	}
	
	public class BrickStateParams : LevelComponent {
		
		private int _depth;
		private float _delay;
		private bool _solidify;
		
		/// <summary>
		/// Read-only after construction. With solidify left false, StabilizeBrickStateController
		/// freezes the brick without spreading.
		/// </summary>
		public BrickStateParams(int depth, float delay, bool solidify = false) {
			_depth = depth;
			_delay = delay;
			_solidify = solidify;
		}
		
		public int depth {
			get { return _depth; }
		}
		
		public float delay {
			get { return _delay; }
		}
		
		public bool solidify {
			get { return _solidify; }
		}
		
	}
	
}
