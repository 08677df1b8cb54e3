/*
 * Sorts UpgradeLevel components by game object name using culture-sensitive string comparison;
 * other argument types throw InvalidCastException.
 */
using System.Collections;

namespace GameData
{
	public class UpgradeLevelComparer : IComparer {
		int IComparer.Compare(object x, object y) {
			UpgradeLevel first = (UpgradeLevel)x;
			UpgradeLevel second = (UpgradeLevel)y;

			return first.gameObject.name.CompareTo(second.gameObject.name);
		}
	}
}
