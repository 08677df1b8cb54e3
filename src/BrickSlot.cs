/// <summary>
/// A brick prefab's kind. L1 and L2 are the two L-shaped bricks, which are turned 180° when they
/// spawn; their numbers are also their slots in the next-brick graphics. Every other brick is None.
/// </summary>
public enum BrickSlot
{
	None,
	L1,
	L2
}
