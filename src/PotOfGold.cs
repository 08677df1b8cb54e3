using UnityEngine;

public class PotOfGold : HouseBrickPerk
{
    protected override void _Init() {
		// On average one in 10 bricks triggers this perk after its guaranteed first use.
		_chance = 10;
    }

	protected override void _Executeperk(Brick brick) {}
}
