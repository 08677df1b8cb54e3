/*
 * Invisible enemy: after the base setup, swaps in its own idle, cast, talking and laughing clips,
 * keeping the base electrocuted and scorched clips.
 */
using UnityEngine;
using Strings;

public class EnemyInvisibleController : EnemyController
{
    protected override void _Init()
    {
        base._Init();
        _idleAnimationId = StringTable.InvisibleEnemyIdleAnimId;
        _castAnimationId = StringTable.InvisibleEnemyCastAnimId;
        _talkingAnimationId = StringTable.InvisibleEnemyTalkingAnimId;
        _laughingAnimationId = StringTable.InvisibleEnemyLaughingAnimId;
    }
}
