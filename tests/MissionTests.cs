using UnityEngine;
using Xunit;

public class MissionTests
{
	[Fact]
	public void Job13_HundredKillsWithFullHealthEarnTheMission()
	{
		Play.Game(true, () => Play.DoneFirst(17));
		Assert.Equal(20, SkriptaZombiji.n);
		Play.KillUntil(99);
		Assert.Equal(0, PlayerPrefs.GetInt("AchNoScr"));
		Play.KillUntil(100);
		Assert.Equal(1, PlayerPrefs.GetInt("AchNoScr"));
		Assert.True(Achievements.boolach[19]);
	}
}
