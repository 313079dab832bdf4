/*
 * Walks the menu scene through boot, the first-launch screens, the main menu's defaults and
 * layout, and the settings toggles. It also covers the missions list, the background picker with
 * its locks and unlocks, and the username screen that leads into the game. Play.Menus takes an
 * optional delegate that sets prefs or statics before boot. Many checks read PlayerPrefs or the
 * no-receiver lines in Debug.lines, which name the message a button sent when nothing in the scene
 * answers it.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Job1_BootConfiguresTheZonesAndLoadsTheMenus()
	{
		Play.Menus();
		// Boot must end on level 2 with all four reward zones available. sleepTimeout must be -1,
		// Unity's value for never sleeping.
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("AdColonyObjekat"));
		Assert.NotNull(GameObject.Find("HolderMeni"));
		foreach (string zone in new[] { "ZONE_ID_REMOVE_ADS", "ZONE_ID_CONTINUE", "ZONE_ID_PLAZA", "ZONE_ID_ZIMA" })
			Assert.True(AdColony.IsV4VCAvailable(zone));
		Assert.Equal(-1, Screen.sleepTimeout);
	}

	[Fact]
	public void Job2_FirstLaunchShowsGuestThenTheMenu()
	{
		Play.Menus(null, true);
		PrviEkranSkripta prvi = Play.Find<PrviEkranSkripta>("PrviEkran");
		Assert.Null(GameObject.Find("HolderMeni"));
		// After the guest tap the first screen is gone within 0.2 seconds and the menu holder
		// exists. DugmeGuest is sent but has no receiver here.
		Play.Tap(prvi.GuestDugme);
		Host.Run(0.2f);
		Assert.False(prvi.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("HolderMeni"));
		Assert.Contains("Error: SendMessage DugmeGuest has no receiver!", Debug.lines);
	}

	[Fact]
	public void FirstScreens_GoogleOffersSignInOnlyOnTheLaunchItsCounterReachesThree()
	{
		// drugiekranprikazan4 is a launch counter. From 2 it becomes 3 and the menu shows. At 3
		// the Google screen shows instead and sets drugiekranprikazanA to 1. With both already
		// set, the menu shows directly.
		Play.Menus(() => PlayerPrefs.SetInt("drugiekranprikazan4", 2));
		Assert.NotNull(GameObject.Find("HolderMeni"));
		Assert.Equal(3, PlayerPrefs.GetInt("drugiekranprikazan4"));

		Play.Menus(() => PlayerPrefs.SetInt("drugiekranprikazan4", 3));
		DrugiEkranSkripta1 drugi = Play.Find<DrugiEkranSkripta1>("GoogleEkran");
		Assert.Null(GameObject.Find("HolderMeni"));
		Assert.Equal(1, PlayerPrefs.GetInt("drugiekranprikazanA"));
		Play.Tap(drugi.GoogleDugme);
		Assert.NotNull(GameObject.Find("HolderMeni"));
		Assert.Contains("Error: SendMessage LogujSeNaGoogle has no receiver!", Debug.lines);

		Play.Menus(() => { PlayerPrefs.SetInt("drugiekranprikazan4", 3); PlayerPrefs.SetInt("drugiekranprikazanA", 1); });
		Assert.NotNull(GameObject.Find("HolderMeni"));
	}

	[Fact]
	public void Job3_MenuDefaultsMusicAndNewGame()
	{
		Play.Menus();
		Kontroler kontroler = Play.Find<Kontroler>("Kontroler");
		MeniEkranSkripta meni = Play.Meni;
		Assert.Equal(1, PlayerPrefs.GetInt("vibracija"));
		Assert.Equal(1, PlayerPrefs.GetInt("zvuci"));
		Assert.Equal(2, PlayerPrefs.GetInt("muzika"));
		Assert.Same(kontroler.pozadinska1, kontroler.pozadinska);
		Assert.True(kontroler.pozadinska.isPlaying);

		Assert.False(meni.TamnoDugmeNew.activeSelf);
		// TamnoDugmeNew is shown only while the button is pressed, checked one step after the
		// press and one after the release. The release hides the menu and opens the picker.
		Host.Press(meni.DugmeNewGame);
		Host.Step();
		Assert.True(meni.TamnoDugmeNew.activeSelf);
		Host.Release(meni.DugmeNewGame);
		Host.Step();
		Assert.False(meni.TamnoDugmeNew.activeSelf);
		Assert.False(meni.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("HolderBiranjePozadina"));
	}

	[Fact]
	public void Menu_EscapeTogglesTheExitDialogColliderAndStoredRemoveAdsHidesTheButton()
	{
		// With removeads 1 the button holder is hidden and the moving button row sits at x -1.27.
		// Each Escape toggles KolajderZaDijalog, first off and then on.
		Play.Menus(() => PlayerPrefs.SetInt("removeads", 1));
		Kontroler kontroler = Play.Find<Kontroler>("Kontroler");
		Assert.False(kontroler.HolderDugmeRemoveAdds.activeSelf);
		Assert.True(kontroler.DugmiciKojiSePomeraju.localPosition == new Vector3(-1.27f, 0, 0));

		Host.Key(KeyCode.Escape);
		Assert.False(kontroler.KolajderZaDijalog.activeSelf);
		Host.Key(KeyCode.Escape);
		Assert.True(kontroler.KolajderZaDijalog.activeSelf);
	}

	/// <summary>
	/// Each row sets the screen before boot and expects DugmiciDesno at a given x. A 1.778 ratio
	/// (1920x1080) gives -1.39, 1.6 gives -0.73, 1.333 gives -0.16 and 1.44 gives -0.35.
	/// </summary>
	[Theory]
	[InlineData(1920, 1080, -1.39f)]
	[InlineData(1280, 800, -0.73f)]
	[InlineData(1024, 768, -0.16f)]
	[InlineData(1440, 1000, -0.35f)]
	public void Menu_ButtonColumnsFollowTheScreenRatio(int width, int height, float desnoX)
	{
		Play.Menus(() => { Screen.width = width; Screen.height = height; });
		Assert.Equal(desnoX, Play.Meni.DugmiciDesno.position.x, 3);
	}

	[Fact]
	public void Job4_SettingsTogglesAreSavedShownAndToldToKontroler()
	{
		Play.Menus();
		Play.Tap(Play.Meni.DugmeSettings);
		SettingsSkripta settings = Play.Find<SettingsSkripta>("HolderSettings");
		Kontroler kontroler = Play.Find<Kontroler>("Kontroler");
		Assert.Equal("ON", settings.TextZaVibraciju.text);

		// One vibration tap writes 0 to vibracija and clears the static
		// SkriptaZaStevuHealthItd.vibracija. The sound tap clears Kontroler.soundon.
		Play.Tap(settings.DugmeVibration);
		Assert.Equal("OFF", settings.TextZaVibraciju.text);
		Assert.Equal("OFF", settings.TextZaVibracijuIspod.text);
		Assert.Equal(0, PlayerPrefs.GetInt("vibracija"));
		Assert.False(SkriptaZaStevuHealthItd.vibracija);

		Play.Tap(settings.DugmeSound);
		Assert.Equal("OFF", settings.TextZaZvucneEfekteIspod.text);
		Assert.False(Kontroler.soundon);

		// The first music tap shows theme 2 and plays pozadinska2. The second turns music off,
		// clearing musicon and setting the volume to 0.
		Play.Tap(settings.DugmeMusic);
		Assert.Equal("theme 2", settings.TextZaMuziku.text);
		Assert.Same(kontroler.pozadinska2, kontroler.pozadinska);
		Play.Tap(settings.DugmeMusic);
		Assert.Equal("off", settings.TextZaMuzikuIspod.text);
		Assert.False(Kontroler.musicon);
		Assert.Equal(0f, kontroler.pozadinska.volume);

		Assert.Equal("Login", settings.LoginFacebook.text);
		// Kontroler.Logovan relabels the Facebook text. LogovaoSePaPromeniTextNaDugme sets the
		// other button's label, spelled with a capital O.
		kontroler.Logovan("");
		Assert.Equal("Log out", settings.LoginIspodFacebook.text);
		settings.SendMessage("LogovaoSePaPromeniTextNaDugme");
		Assert.Equal("Log Out", settings.LogInLogOut.text);

		Host.Key(KeyCode.Escape);
		Assert.False(settings.gameObject.activeSelf);
	}

	[Fact]
	public void Settings_PlayOpensTheBackgroundPickerAndLoginLabelsFollowStoredState()
	{
		// Stored Face 1 and LogovanNaGoogle set before settings opens make both labels read as
		// logged out. The restore tap sends RestorePurchase, and the play tap swaps the menu for
		// the picker.
		Play.Menus(() => PlayerPrefs.SetInt("Face", 1));
		startUp.LogovanNaGoogle = true;
		Play.Tap(Play.Meni.DugmeSettings);
		SettingsSkripta settings = Play.Find<SettingsSkripta>("HolderSettings");
		Assert.Equal("Log out", settings.LoginFacebook.text);
		Assert.Equal("Log Out", settings.LogInLogOut.text);
		Play.Tap(settings.DugmeRestorePurchase);
		Assert.Contains("Error: SendMessage RestorePurchase has no receiver!", Debug.lines);
		Play.Tap(settings.DugmePlayFromMissions);
		Assert.Null(GameObject.Find("HolderMeni"));
		Assert.NotNull(GameObject.Find("HolderBiranjePozadina"));
	}

	[Fact]
	public void Settings_GoogleSignInAndSignOutReachTheGoogleButtonThroughKontroler()
	{
		Play.Menus();
		GameObject kontroler = GameObject.Find("Kontroler");
		// After LogovanPlus the Google button sends only IzlogujSeOdGoogla. After IzLogovanPlus
		// its label returns to Login and the same button sends LogujSeNaGoogle.
		kontroler.SendMessage("LogovanPlus");
		Play.Tap(Play.Meni.DugmeSettings);
		SettingsSkripta settings = Play.Find<SettingsSkripta>("HolderSettings");
		Assert.Equal("Log Out", settings.LogInLogOut.text);
		Play.Tap(settings.DugmeGoogle);
		Assert.Contains("Error: SendMessage IzlogujSeOdGoogla has no receiver!", Debug.lines);
		Assert.DoesNotContain("Error: SendMessage LogujSeNaGoogle has no receiver!", Debug.lines);

		kontroler.SendMessage("IzLogovanPlus");
		Assert.Equal("Login", settings.LogInLogOutIspod.text);
		Play.Tap(settings.DugmeGoogle);
		Assert.Contains("Error: SendMessage LogujSeNaGoogle has no receiver!", Debug.lines);
	}

	[Fact]
	public void Job5_MissionsShowTheFirstThreeOpenAndPlaySkipsTheStartPanel()
	{
		// With Ach5Z done, opis shows the next three open missions and kutije[0] takes
		// teksture[1]. Playing from the list stores videojemissions 1, which the game scene reads
		// to skip its start panel.
		Play.Menus(() => PlayerPrefs.SetInt("Ach5Z", 1));
		Play.Tap(Play.Meni.DugmeAchievements);
		AchievementsEkranSkripta missions = Play.Find<AchievementsEkranSkripta>("HolderAchievements");
		Assert.Equal(new[] { "Collect laser sword", "10 zombies combo", "Collect 5 boxes" }, System.Array.ConvertAll(missions.opis, t => t.text));
		Assert.Equal("Collect 5 boxes", missions.opisispod[2].text);
		Assert.Same(missions.teksture[1], missions.kutije[0].renderer.material.mainTexture);

		Play.Tap(missions.DugmePlayFromAch);
		Assert.Equal(1, PlayerPrefs.GetInt("videojemissions"));
		Assert.Null(GameObject.Find("HolderMeni"));
		Assert.NotNull(GameObject.Find("HolderBiranjePozadina"));
	}

	[Fact]
	public void Missions_FewerThanThreeOpenLeaveTheRestEmptyAndLongTextsAreRaised()
	{
		// With fewer than three open missions the empty slot gets an empty string. A two-line
		// first text raises its label by 0.12 from the y read before the list opened.
		Play.Menus(() => { Play.DoneFirst(24); PlayerPrefs.SetInt("AchYipp", 0); });
		AchievementsEkranSkripta missions = GameObject.Find("HolderMeni").GetComponent<MeniEkranSkripta>().HolderAchievements.GetComponent<AchievementsEkranSkripta>();
		float y = missions.opis[0].transform.position.y;
		Play.Tap(Play.Meni.DugmeAchievements);
		Assert.Equal(new[] { "50 near death kills \n- having less than 30 health", "Kill 2000 zombies", "" }, System.Array.ConvertAll(missions.opis, t => t.text));
		Assert.Equal(y + 0.12f, missions.opis[0].transform.position.y, 4);
		Host.Key(KeyCode.Escape);
		Assert.False(missions.gameObject.activeSelf);
	}

	/// <summary>
	/// Taps New Game and returns the picker it opens.
	/// </summary>
	static OdaberiPozadinu OpenPicker()
	{
		Play.Tap(Play.Meni.DugmeNewGame);
		return Play.Find<OdaberiPozadinu>("HolderBiranjePozadina");
	}

	[Fact]
	public void Job6_LockedBeachUnlocksForGoodAfterTheWatchedVideo()
	{
		Play.Menus();
		OdaberiPozadinu picker = OpenPicker();
		// Katanac1 shows while the beach is locked. Watching the offered video stores
		// OtkljucaoPlazu 1 and OdabranaPozadina 2 and goes on to the username screen. Once
		// unlocked the beach reads SELECT, while Katanac2 stays shown.
		Assert.True(picker.Katanac1.activeSelf);
		Play.Tap(picker.DugmePlaza.gameObject);
		Assert.True(picker.HolderGledajVideoDijalog.activeSelf);
		Play.Tap(picker.dugmeOKGledacu.gameObject);
		Assert.Equal(1, PlayerPrefs.GetInt("OtkljucaoPlazu"));
		Assert.Equal(2, PlayerPrefs.GetInt("OdabranaPozadina"));
		Assert.False(picker.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("HolderCreateUsername"));

		Play.Menus(() => PlayerPrefs.SetInt("OtkljucaoPlazu", 1));
		picker = OpenPicker();
		Assert.False(picker.Katanac1.activeSelf);
		Assert.Equal("SELECT", picker.tekstPlaza.text);
		Assert.True(picker.Katanac2.activeSelf);
	}

	[Fact]
	public void Picker_ExperienceOpensBeachAt500AndWinterAt1000()
	{
		// 999 experience opens the beach but leaves winter locked. 1000 opens winter too.
		Play.Menus(() => PlayerPrefs.SetInt("experience", 999));
		OdaberiPozadinu picker = OpenPicker();
		Assert.False(picker.Katanac1.activeSelf);
		Assert.True(picker.Katanac2.activeSelf);
		Play.Tap(picker.DugmePlaza.gameObject);
		Assert.NotNull(GameObject.Find("HolderCreateUsername"));

		Play.Menus(() => PlayerPrefs.SetInt("experience", 1000));
		picker = OpenPicker();
		Assert.False(picker.Katanac2.activeSelf);
		Assert.Equal("SELECT", picker.tekstZimaIspod.text);
	}

	[Fact]
	public void Picker_LockedWinterWithoutAVideoTakesTheFallbackAndStaysLocked()
	{
		Play.Menus();
		// After this Configure call no winter video plays. The OK tap sends PustiVideo to no
		// receiver, leaves OtkljucaoZimu at 0 and closes only the dialog. Escape then returns to
		// the menu.
		AdColony.Configure("version:1.0", "ADCOLONY_APP_ID");
		OdaberiPozadinu picker = OpenPicker();
		Play.Tap(picker.DugmeZima.gameObject);
		Play.Tap(picker.dugmeOKGledacu.gameObject);
		Assert.Contains("Error: SendMessage PustiVideo has no receiver!", Debug.lines);
		Assert.Equal(0, PlayerPrefs.GetInt("OtkljucaoZimu"));
		Assert.False(picker.HolderGledajVideoDijalog.activeSelf);
		Assert.True(picker.gameObject.activeSelf);
		Host.Key(KeyCode.Escape);
		Assert.False(picker.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("HolderMeni"));
	}

	[Fact]
	public void Job7_UsernameIsSavedAfterOneAndAHalfSecondsThenLoadingLoadsTheGame()
	{
		Play.Menus();
		OdaberiPozadinu picker = OpenPicker();
		Play.Tap(picker.DugmeKuca.gameObject);
		// The home choice stores OdabranaPozadina 1. The name is not yet saved at 1.3 seconds but
		// is saved as Player within one more second, when level 1 loads.
		Assert.Equal(1, PlayerPrefs.GetInt("OdabranaPozadina"));
		Host.Run(1.3f);
		Assert.False(PlayerPrefs.HasKey("ImeIgraca"));
		Assert.True(Host.RunUntil(() => Application.loadedLevel == 1, 1f));
		Assert.Equal("Player", PlayerPrefs.GetString("ImeIgraca"));
		Assert.NotNull(GameObject.Find("sve ide ovde"));
	}

	/// <summary>
	/// Rows trace the upute counter. Unset shows nothing and stores 1. A stored 1 shows the
	/// instructions and stores 2, 2 stores 3, and 3 wraps back to 1, so they show on one visit in
	/// three.
	/// </summary>
	[Theory]
	[InlineData(false, 0, false, 1)]
	[InlineData(true, 1, true, 2)]
	[InlineData(true, 2, false, 3)]
	[InlineData(true, 3, false, 1)]
	public void Username_InstructionsShowEveryThirdVisit(bool stored, int upute, bool shown, int next)
	{
		Play.Menus(() => { if (stored) PlayerPrefs.SetInt("upute", upute); });
		Play.Tap(OpenPicker().DugmeKuca.gameObject);
		CreateUsernameSkripta username = Play.Find<CreateUsernameSkripta>("HolderCreateUsername");
		Assert.Equal(shown, username.uputstvo.activeSelf);
		Assert.Equal(next, PlayerPrefs.GetInt("upute"));
	}
}
