/// <summary>
/// Normal brick state: plays the normalBrickState clip on enable, and again on MakePhysical before
/// the base coin award.
/// </summary>
public class NormalBrickStateController : BrickStateController {
	
	public override void Enable(string state, object param = null) {
		_Animate("normalBrickState");
	}
	
	public override void Disable(string state) {
	}
	
	public override void MakePhysical() {
		_Animate("normalBrickState");
		base.MakePhysical();
	}
	
}
