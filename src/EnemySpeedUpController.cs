/*
 * Enemy controller that runs the base setup and then assigns its own idle, cast, talking and
 * laughing animation ids.
 */
using UnityEngine;

public class EnemySpeedUpController : EnemyController
{
    protected override void _Init ()
    {
        base._Init();

        _idleAnimationId = Strings.StringTable.zw ();
        _castAnimationId = Strings.StringTable.zX ();
        _talkingAnimationId = Strings.StringTable.zx ();
        _laughingAnimationId = Strings.StringTable.zY ();
    }
}
