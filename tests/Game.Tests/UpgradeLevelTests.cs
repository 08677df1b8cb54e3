using System.Collections;
using GameData;
using UnityEngine;
using Xunit;

public class UpgradeLevelTests
{
	[Fact]
	public void UpgradeLevelsSortByTheirObjectNames()
	{
		StandIn.Reset();
		ArrayList levels = new ArrayList();
		foreach (string name in new[] { "level3", "level1", "level2" }) {
			GameObject level = new GameObject(name);
			new GameObject("off").transform.parent = level.transform;
			new GameObject("on").transform.parent = level.transform;
			levels.Add(level.AddComponent<UpgradeLevel>());
		}
		levels.Sort(new UpgradeLevelComparer());
		Assert.Equal("level1", ((UpgradeLevel)levels[0]).gameObject.name);
		Assert.Equal("level3", ((UpgradeLevel)levels[2]).gameObject.name);
	}
}
