/// <summary>
/// Brick state with empty enable and disable hooks; MakePhysical uses the base coin award.
/// </summary>
public class FrozenBrickStateController : BrickStateController {
	
	public override void Enable(string state, object param = null) {
	}
	
	public override void Disable(string state) {
	}
	
}
