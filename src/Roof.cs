/// <summary>
/// The roof piece that ends a tower level: a brick that BrickManager spawns as the last one.
/// </summary>
public class Roof : Brick
{
}
