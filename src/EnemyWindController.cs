/*
 * Enemy controller that runs the base setup and then assigns its own idle, cast, talking and
 * laughing animation ids.
 */
using UnityEngine;

public class EnemyWindController : EnemyController
{
    protected override void _Init ()
    {
        base._Init();

        _idleAnimationId = Strings.StringTable.Zz();
        _castAnimationId = Strings.StringTable.zA();
        _talkingAnimationId = Strings.StringTable.za();
        _laughingAnimationId = Strings.StringTable.zB();
    }
}
