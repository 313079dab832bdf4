/*
 * Tests SkriptaZaStevuHealthItd: damage, the hit flash and slowdown, the health bar, healing,
 * cheat mode and death. It also covers the TablaZaContinue screen and the KrajIgre statistics. Die
 * and EndGame chain the death path so that a test can start from either screen. Statics such as
 * glavna_skripta.korak, napadnut and the InstantiateZombie counters are read directly.
 */
using UnityEngine;
using Xunit;

public class HealthTests
{
	/// <summary>
	/// Looked up on each use, so it follows the hero of whichever scene Play.Game built last.
	/// </summary>
	static SkriptaZaStevuHealthItd Stevo { get { return Play.Hero.GetComponent<SkriptaZaStevuHealthItd>(); } }

	[Fact]
	public void Job15_AHitFlashesSlowsAndShowsOnTheBarAndAHealIsCapped()
	{
		Play.Game();
		SkriptaZaStevuHealthItd stevo = Stevo;
		// A 30-point hit leaves 70, swaps the material to StivenDamage, drops korak from 0.21 to
		// 0.07 and vibrates once. One step later the bar scale is 0.7, that is 70 of 100. After
		// 0.8 seconds the material, the step and napadnut are back.
		stevo.Damage(30);
		Assert.Equal(70f, stevo.currenthealth);
		Assert.Same(stevo.StivenDamage, Play.Hero.transform.GetChild(0).GetChild(4).renderer.sharedMaterial);
		Assert.Equal(0.07f, glavna_skripta.korak);
		Assert.Equal(1, Handheld.vibrations);
		Host.Step();
		Assert.Equal(0.7f, stevo.pomzeleno.transform.localScale.x, 4);
		Host.Run(0.8f);
		Assert.Same(stevo.StivenBCK, Play.Hero.transform.GetChild(0).GetChild(4).renderer.sharedMaterial);
		Assert.Equal(0.21f, glavna_skripta.korak);
		Assert.False(SkriptaZaStevuHealthItd.napadnut);

		// Healing from 70 must stop at 100.
		stevo.Heal();
		Assert.Equal(100f, stevo.currenthealth);
	}

	[Fact]
	public void Health_DeathHidesTheControlsAndOpensTheContinueScreenHalfASecondLater()
	{
		Play.Game();
		Stevo.Damage(100);
		Assert.False(Play.Glavna.pucajdugme.activeSelf);
		// The continue screen must open between 0.4 and 0.6 seconds after death and freeze time.
		Host.Run(0.4f);
		Assert.Null(GameObject.Find("TablaZaContinue"));
		Host.Run(0.2f);
		Assert.NotNull(GameObject.Find("TablaZaContinue"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Health_TheBarColourBandsAndVibrationOff()
	{
		// With vibracija 0 no vibration is counted. At 30 health the bar is r 0.983, g 0.7. At 10
		// health green is 0.13 and yippiekiyeybool is set.
		Play.Game(true, () => PlayerPrefs.SetInt("vibracija", 0));
		SkriptaZaStevuHealthItd stevo = Stevo;
		stevo.Damage(70);
		Host.Step();
		Color at30 = stevo.zeleno.renderer.material.color;
		Assert.Equal(0.983f, at30.r, 3);
		Assert.Equal(0.7f, at30.g, 3);
		Assert.Equal(0, Handheld.vibrations);
		stevo.Damage(20);
		Host.Step();
		Assert.Equal(0.13f, stevo.zeleno.renderer.material.color.g, 3);
		Assert.True(SkriptaZombiji.yippiekiyeybool);
	}

	[Fact]
	public void Job15_CheatModeReachesTheCrateSpawnerAndKeepsHealth()
	{
		// Kontroler.cheatmode set before start must reach InstantiateBox.cheatmode without a
		// no-receiver error for Cheat. Damage then leaves health at 100.
		Play.Game(true, () => Kontroler.cheatmode = true);
		Assert.True(Play.Find<InstantiateBox>("weaponCreator").cheatmode);
		Assert.DoesNotContain("Error: SendMessage Cheat has no receiver!", Debug.lines);
		Stevo.Damage(30);
		Assert.Equal(100f, Stevo.currenthealth);
	}

	/// <summary>
	/// Kills the hero and waits past the 0.5-second delay so TablaZaContinue exists when the caller
	/// looks for it.
	/// </summary>
	static void Die()
	{
		Stevo.Damage(100);
		Host.Run(0.6f);
	}

	[Fact]
	public void Job16_ContinueVideoRevivesClearsNearZombiesAndAddsSeven()
	{
		Play.Game();
		GameObject near = Play.Zombies[0];
		// A zombie 10 units away is near enough to be cleared. Continuing marks it unistitrajno
		// and tags it a, and the live count becomes one fewer plus seven new. By 3.1 seconds the
		// zombie and the board are both inactive.
		Play.Place(near, 10);
		int before = Play.Zombies.Length;
		Die();
		SkriptaZaContinue tabla = Play.Find<SkriptaZaContinue>("TablaZaContinue");
		Play.Tap(tabla.DugmeContinue.gameObject);
		Assert.Equal(100f, Stevo.currenthealth);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(near.GetComponent<SkriptaZombiji>().unistitrajno);
		Assert.Equal("a", near.tag);
		Assert.Equal(before - 1 + 7, Play.Zombies.Length);
		Assert.True(Play.Glavna.pucajdugme.activeSelf);
		Host.Run(3.1f);
		Assert.False(tabla.gameObject.activeSelf);
		Assert.False(near.activeSelf);
	}

	static KrajIStatistika EndGame()
	{
		Die();
		Play.Tap(Play.Find<SkriptaZaContinue>("TablaZaContinue").DugmeEndGame.gameObject);
		// KrajIgre must appear within 3 seconds of the End Game tap. One more step runs before the
		// screen is returned.
		Assert.True(Host.RunUntil(() => GameObject.Find("KrajIgre") != null, 3f));
		Host.Step();
		return Play.Find<KrajIStatistika>("KrajIgre");
	}

	[Fact]
	public void Job17_GameOverSavesTotalsShowsThisRunsMissionAndPlaysAgain()
	{
		// Saved totals of 10 kills and 3720 seconds are combined with this run. The run's 5 kills
		// give 15 in all. The total time starts 1:2:, since 3720 seconds is 1 hour 2 minutes. This
		// run's time reads 0:0:seconds.
		Play.Game(true, () => { PlayerPrefs.SetInt("killedzombies", 10); PlayerPrefs.SetFloat("vreme", 3720f); });
		Play.KillUntil(5);
		KrajIStatistika kraj = EndGame();
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(Play.Zombies);
		Assert.Equal("5", kraj.KilledZombiezText.text);
		Assert.Equal(InstantiateZombie.experience.ToString(), kraj.ExperienceText.text);
		Assert.Equal(15, PlayerPrefs.GetInt("killedzombies"));
		Assert.Equal(InstantiateZombie.totalxp, PlayerPrefs.GetInt("experience"));
		Assert.Matches(@"^0:0:\d+$", kraj.VremeigreText.text);
		Assert.StartsWith("1:2:", kraj.UkupnovremeText.text);

		// The mission text is filled after 2 seconds. PlayAgainDugme stays hidden until OkDugme is
		// tapped, and play again reloads level 1 with brojmrtvih back at 0.
		Host.Run(2f);
		Assert.Equal("Kill 5 zombies", kraj.OpisOstvareni.text);
		Assert.False(kraj.PlayAgainDugme.activeSelf);
		Play.Tap(kraj.OkDugme);
		Assert.True(kraj.PlayAgainDugme.activeSelf);
		Assert.Contains("Promeni Stanje Na 8", Debug.lines);
		Play.Tap(kraj.PlayAgainDugme);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, InstantiateZombie.brojmrtvih);
		Assert.NotNull(GameObject.Find("sve ide ovde"));
	}

	[Fact]
	public void GameOver_WithNoMissionsTheButtonsShowAtOnceAndHomeReturnsToTheMenu()
	{
		Play.Game();
		KrajIStatistika kraj = EndGame();
		// With no mission done in this run the home button shows at once. drugiekranprikazan4
		// reads 2 here and 1 after home loads level 2.
		Assert.True(kraj.ReturnMenuDugme.activeSelf);
		Assert.Null(GameObject.Find("weaponCreator"));
		Assert.Equal(2, PlayerPrefs.GetInt("drugiekranprikazan4"));
		Host.Tap(kraj.ReturnMenuDugme);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("drugiekranprikazan4"));
	}
}
