/*
 * Pauses and resumes the game through the pause button, Escape, losing app focus and the missions
 * panel. The tests check Time.timeScale, which menu objects are active and the preferences that
 * the pause buttons write.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
	/// <summary>
	/// The object is found anew on each access, so after a level reload it returns the new scene's
	/// object.
	/// </summary>
	static SkriptaZaPauzu Pauza { get { return Play.Find<SkriptaZaPauzu>("Pauza"); } }

	/// <summary>
	/// Touches, waits one frame, releases, then waits half a second so the pause has taken effect
	/// before any check.
	/// </summary>
	static void PauseByButton(SkriptaZaPauzu pauza)
	{
		Host.Touch(pauza.pausedugme);
		Host.Step();
		Host.ReleaseAll();
		Host.Run(0.5f);
	}

	[Fact]
	public void Job18_ThePauseButtonFreezesTheGameAndResumeGoesOn()
	{
		Play.Game();
		SkriptaZaPauzu pauza = Pauza;
		// The music button also works outside the pause menu; one tap there already stores 2.
		Play.Tap(pauza.DugmeMusic);
		Assert.Equal(2, PlayerPrefs.GetInt("muzika"));
		PauseByButton(pauza);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(pauza.pausemenu.activeSelf);
		Assert.True(pauza.resumedugme.activeSelf);
		Assert.False(pauza.pausedugme.activeSelf);

		Play.Tap(pauza.DugmeVibration);
		Assert.Equal("OFF", pauza.TextZaVibraciju.text);
		Assert.Equal(0, PlayerPrefs.GetInt("vibracija"));
		Play.Tap(pauza.DugmeMusic);
		Assert.Equal("theme 2", pauza.TextZaMuzikuIspod.text);
		Assert.Same(Play.Glavna.pesmica2, Play.Glavna.pozadinska);

		Play.Tap(pauza.resumedugme);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(pauza.pausemenu.activeSelf);
		Assert.True(pauza.pausedugme.activeSelf);
	}

	[Fact]
	public void Pause_EscapePausesThenTheSecondEscapeResumes()
	{
		Play.Game();
		Host.Key(KeyCode.Escape);
		Host.Run(0.5f);
		Assert.Equal(0f, Time.timeScale);
		// The second Escape leaves the game paused; only the third resumes it.
		Host.Key(KeyCode.Escape);
		Assert.Equal(0f, Time.timeScale);
		Host.Key(KeyCode.Escape);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Pause_LeavingTheAppPausesAtOnceAndClearsTheCrates()
	{
		Play.Game();
		Object.Instantiate(Play.Find<InstantiateBox>("weaponCreator").Oruzje1, new Vector3(0, 5, 7), Quaternion.identity);
		// Unlike the button and Escape, losing focus pauses within the call with no wait, and one
		// frame later no "box"-tagged object remains.
		Host.ApplicationPause(true);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Pauza.pausemenu.activeSelf);
		Host.Step();
		Assert.Empty(GameObject.FindGameObjectsWithTag("box"));
	}

	[Fact]
	public void Pause_MissionsFromPauseResumeAndHomeRaisesTheDialog()
	{
		Play.Game();
		SkriptaZaPauzu pauza = Pauza;
		PauseByButton(pauza);
		Play.Tap(pauza.settingsdugme);
		Assert.False(pauza.pausemenu.activeSelf);
		SettingsSkripta1 missions = Play.Find<SettingsSkripta1>("MissionsIzPauze");
		Play.Tap(missions.Iksic);
		Assert.True(pauza.pausemenu.activeSelf);
		Play.Tap(pauza.settingsdugme);
		// Going back to the menu shows the dialog collider and sends PodigniDijalog1, which is
		// seen only by its no-receiver log line.
		Play.Tap(missions.DugmeBackToMenu);
		Assert.True(Play.Glavna.KolajderZaDijalog.activeSelf);
		Assert.Contains("Error: SendMessage PodigniDijalog1 has no receiver!", Debug.lines);
		Play.Tap(missions.DugmePlayFromMissions);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(missions.transform.parent.gameObject.activeSelf);
		Assert.True(pauza.pausedugme.activeSelf);
	}

	[Fact]
	public void Pause_RestartReloadsTheGameWithFreshCounters()
	{
		Play.Game();
		Play.KillUntil(3);
		SkriptaZaPauzu pauza = Pauza;
		PauseByButton(pauza);
		// Host.Tap skips Play.Tap's extra frame; the reload has already reset brojmrtvih from 3 to
		// 0 and restored the time scale.
		Host.Tap(pauza.restartdugme);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, InstantiateZombie.brojmrtvih);
		Assert.Equal(1, Application.loadedLevel);
	}
}
