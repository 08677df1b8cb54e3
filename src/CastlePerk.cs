/*
 * House brick perk whose draw pool holds 30 slots per refill.
 */
using UnityEngine;

public class CastlePerk : HouseBrickPerk
{
    protected override void _Init() {
		_chance = 30;
    }

	protected override void _Executeperk(Brick brick) {}
}
