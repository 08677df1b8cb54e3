/*
 * Holds drop-time thresholds with matching coin appearance delays, plus removeCoin, which destroys
 * the coin's own object.
 */
using UnityEngine;

public class Coin : MonoBehaviour {

    public const int MINOR_SPEEDUP_THRESHOLD = 4;   // Brick drop time < 4
    public const int MAJOR_SPEEDUP_THRESHOLD = 10;  // Brick drop time < 10

    public const float DEFAULT_APPEARANCE_DELAY = 0.3f;
    public const float MINOR_SPEEDUP_APPEARANCE_DELAY = 0.22f;
    public const float MAJOR_SPEEDUP_APPEARANCE_DELAY = 0.14f;

	private void removeCoin() {
		Destroy(gameObject);
	}
}
