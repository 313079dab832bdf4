using UnityEngine;
using Xunit;

public class MissionTests
{
	static readonly string[] keys = { "Ach5Z", "AchLmac", "AchFr", "Ach5K", "Ach25Z", "AchTes", "Ach100Z", "AchBoljiP", "AchFrI", "AchTop", "AchYipp", "AchBMIP", "AchHulk", "AchFrII", "AchBoljaTes", "Ach500Z", "AchKitch", "Ach50K", "AchKingMali", "AchNoScr", "Ach1000Z", "AchFrIII", "AchBoljiTop", "AchKing", "Ach2000Z" };

	/// <summary>Marks the first count missions as done in earlier runs.</summary>
	static void Done(int count) { for (int i = 0; i < count; i++) PlayerPrefs.SetInt(keys[i], 1); }

	/// <summary>Kills live zombies one at a time until the run's kill count reaches target.</summary>
	static void KillUntil(int target)
	{
		while (InstantiateZombie.brojmrtvih < target)
		{
			GameObject[] live = GameObject.FindGameObjectsWithTag("zombi");
			if (live.Length > 0) live[0].SendMessage("Damage", 1000);
			Host.Step();
		}
	}

	[Fact]
	public void Job13_HundredKillsWithFullHealthEarnTheMission()
	{
		Play.Game(true, () => Done(17));
		Assert.Equal(20, SkriptaZombiji.n);
		KillUntil(99);
		Assert.Equal(0, PlayerPrefs.GetInt("AchNoScr"));
		KillUntil(100);
		Assert.Equal(1, PlayerPrefs.GetInt("AchNoScr"));
		Assert.True(Achievements.boolach[19]);
	}
}
