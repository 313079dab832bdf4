/*
 * Drives mission tracking through real kills and saved preferences, then checks counters, the
 * "Ach" preference keys and the popup. Play.Game resets the scripts' statics, so Achievements.m
 * starts at 3, and each key saved before loading raises both m and SkriptaZombiji.n by one.
 */
using UnityEngine;
using Xunit;

public class MissionTests
{
	/// <summary>
	/// Kills the first live zombie outright, then lets gap seconds pass so the time between kills
	/// is controlled.
	/// </summary>
	static void KillOne(float gap)
	{
		Play.Zombies[0].SendMessage("Damage", 1000);
		Host.Run(gap);
	}

	[Fact]
	public void Job13_TheFifthKillEarnsItsMissionWithAPopup()
	{
		Play.Game();
		Achievements achievements = Play.Find<Achievements>("GameOver");
		Play.KillUntil(5);
		Assert.Equal(1, PlayerPrefs.GetInt("Ach5Z"));
		Assert.True(Achievements.boolach[0]);
		Assert.Equal(4, Achievements.m);
		Assert.Equal(4, SkriptaZombiji.n);
		Assert.Equal("5 zombies killed", achievements.TekstAchievement.text);
		Assert.Same(achievements.teksture[0], achievements.SlikaAchievement.renderer.material.mainTexture);
		Assert.True(achievements.prikazujem);
		Assert.True(achievements.ZvukZaAch11111.isPlaying);
		SkriptaZaStevuHealthItd stevo = Play.Hero.GetComponent<SkriptaZaStevuHealthItd>();
		stevo.Heal();
		Assert.False(stevo.IzleciSe.isPlaying);
		Host.Run(3.1f);
		Assert.False(achievements.prikazujem);

		achievements.ProveriIPosaljiAch();
		Assert.Contains("Error: SendMessage AppSPosaljiAchievement has no receiver!", Debug.lines);
		Assert.DoesNotContain("Error: SendMessage PosaljiAchievementNaGoogle has no receiver!", Debug.lines);
	}

	[Fact]
	public void Missions_SavedKeysSetMAndTheirFlags()
	{
		// Done(1, 3) saves "AchLmac" and "Ach5K", so m and n go from 3 to 5.
		Play.Game(true, () => Play.Done(1, 3));
		Assert.Equal(5, Achievements.m);
		Assert.Equal(5, SkriptaZombiji.n);
		Assert.True(KlikNaOruzje.ispunjen2);
		Assert.True(KlikNaOruzje.ispunjen4);
		Assert.False(SkriptaZombiji.ispunjen1);
	}

	[Fact]
	public void Missions_TenKillsEachWithinOnePointEightSecondsMakeACombo()
	{
		Play.Game();
		for (int i = 0; i < 9; i++) KillOne(0.5f);
		// After the ninth kill, 0.5 + 1.5 = 2.0 seconds pass, which is past the 1.8-second window,
		// so the chain restarts and the next kill leaves brojfrenzi at 1.
		Host.Run(1.5f);
		KillOne(0.1f);
		Assert.Equal(1, SkriptaZombiji.brojfrenzi);
		// Eight kills 1.7 seconds apart make nine in the chain, one short, so only the tenth sets
		// "AchFr".
		for (int i = 0; i < 8; i++) KillOne(1.7f);
		Assert.Equal(0, PlayerPrefs.GetInt("AchFr"));
		KillOne(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("AchFr"));
	}

	[Fact]
	public void Missions_TheHandgunUpgradeNeedsItsXpAndDoublesTheClip()
	{
		// Five saved keys give n = 3 + 5 = 8, and "experience1" at 999 supplies the XP that the
		// upgrade needs.
		Play.Game(true, () => { Play.DoneFirst(5); PlayerPrefs.SetInt("experience1", 999); });
		Assert.Equal(8, SkriptaZombiji.n);
		Play.Glavna.PromeniOruzje(1);
		Host.Step();
		Assert.Equal("12", Play.Glavna.Tekst.text);
		KillOne(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("AchBoljiP"));
		Play.Glavna.PromeniOruzje(1);
		Host.Step();
		Assert.Equal("24", Play.Glavna.Tekst.text);
	}

	[Fact]
	public void Job13_HundredKillsWithFullHealthEarnTheMission()
	{
		// Seventeen keys give n = 20; "AchNoScr" is index 19 of Play's key list, which matches
		// boolach[19].
		Play.Game(true, () => Play.DoneFirst(17));
		Assert.Equal(20, SkriptaZombiji.n);
		Play.KillUntil(99);
		Assert.Equal(0, PlayerPrefs.GetInt("AchNoScr"));
		Play.KillUntil(100);
		Assert.Equal(1, PlayerPrefs.GetInt("AchNoScr"));
		Assert.True(Achievements.boolach[19]);
	}
}
