/*
 * Covers the game scene from start to combat. This includes the frozen missions panel and
 * first-launch tutorial, music and scenery chosen from prefs, hero movement, sword and gun hits,
 * ammo, and zombie waves. Each test builds the scene with Play.Game, whose optional delegate sets
 * prefs or statics before start. It then advances time through Host and reads fields on
 * glavna_skripta and the other scene scripts.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void Job8_GameStartsFrozenBehindTheMissionsPanelUntilX()
	{
		Play.Game(false);
		Host.Step();
		GameObject panel = Play.Glavna.MissionsNaPocetku;
		Assert.True(panel.activeSelf);
		// A time scale of 0 is the freeze. Tapping Iksic sets it back to 1, and reactivating the
		// panel freezes time again on the next step, so the pause follows the panel being active.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("Kill 5 zombies", panel.transform.GetChild(0).GetComponent<SkriptaZaMissionsNaPocetku>().opis[0].text);
		Assert.Equal(0.4f, Play.Glavna.puska47.volume);
		Play.Tap(Play.Find<SettingsSkripta2>("MissionsPocetak").Iksic);
		Assert.False(panel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		panel.SetActive(true);
		Host.Step();
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void GameStart_FirstLaunchTutorialHasThreeScreensAndStartedFromMissionsHasNoPanel()
	{
		// Deleting prikazantut makes this a first launch, so the tutorial under demo shows instead
		// of the missions panel. Each tap advances one screen, and the third closes it and stores
		// prikazantut 1.
		Play.Game(false, () => PlayerPrefs.DeleteKey("prikazantut"));
		glavna_skripta glavna = Play.Glavna;
		Host.Step();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(glavna.demo.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(glavna.MissionsNaPocetku.activeSelf);
		Play.Tap(glavna.demo);
		Assert.True(glavna.demo.transform.GetChild(1).gameObject.activeSelf);
		Play.Tap(glavna.demo);
		Play.Tap(glavna.demo);
		Assert.False(glavna.demo.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("prikazantut"));

		// videojemissions 1, stored by the play button of the menu's missions list, skips the
		// panel once and is reset to 0.
		Play.Game(false, () => PlayerPrefs.SetInt("videojemissions", 1));
		Host.Step();
		Assert.False(Play.Glavna.MissionsNaPocetku.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("videojemissions"));
	}

	/// <summary>
	/// Each row gives the muzika pref, the saved experience and the glavna_skripta field whose clip
	/// must end up in pozadinska. With muzika 2, 600 xp gives pozadinskaplaza and 2500 gives
	/// pozadinskazima. With muzika 1, 600 gives pesmica2.
	/// </summary>
	[Theory]
	[InlineData(2, 600, "pozadinskaplaza")]
	[InlineData(2, 2500, "pozadinskazima")]
	[InlineData(1, 600, "pesmica2")]
	public void GameStart_MusicFollowsTheXpBand(int muzika, int totalxp, string track)
	{
		Play.Game(true, () => { PlayerPrefs.SetInt("muzika", muzika); PlayerPrefs.SetInt("experience", totalxp); });
		glavna_skripta glavna = Play.Glavna;
		Assert.Same(typeof(glavna_skripta).GetField(track).GetValue(glavna), glavna.pozadinska);
		Assert.True(glavna.pozadinska.isPlaying);
	}

	[Fact]
	public void Job9_SavedThemeDressesTheScenery()
	{
		Play.Game(true, () => PlayerPrefs.SetInt("OdabranaPozadina", 2));
		SkriptaZaPozadine scenery = Play.Find<SkriptaZaPozadine>("Pozadine");
		// The expected back textures depend on the clock. From 21:00 through 06:59 the night set
		// IzaNocPlaza applies, otherwise IzaPlaza. The front set IspredPlaza is the same either
		// way.
		int hour = System.DateTime.Now.Hour;
		Texture2D[] iza = hour >= 21 || hour <= 6 ? scenery.IzaNocPlaza : scenery.IzaPlaza;
		for (int i = 0; i < 6; i++)
		{
			Assert.Same(iza[i], scenery.PozadineIza[i].renderer.material.mainTexture);
			Assert.Same(scenery.IspredPlaza[i], scenery.PozadineIspred[i].renderer.material.mainTexture);
		}
		Assert.True(scenery.Jahta1.activeSelf);
		Assert.False(scenery.Cvece[0].activeSelf);
	}

	[Fact]
	public void Scenery_PropsTexturesAndLayoutScripts()
	{
		// Memory and screen size are set before start, and memory is raised to 2048 afterwards.
		// The checks read what the scene chose over the next two seconds.
		Play.Game(true, () => { SystemInfo.systemMemorySize = 1024; Screen.width = 1024; Screen.height = 768; });
		SystemInfo.systemMemorySize = 2048;
		SkriptaZaPozadine scenery = Play.Find<SkriptaZaPozadine>("Pozadine");
		Host.Run(2f);
		Assert.True(scenery.Cvece[8].activeSelf);
		ZaFiltriranje filter = Play.Find<ZaFiltriranje>("Filtriranje");
		Assert.Same(filter.manjeteksture[2], filter.materijali[2].mainTexture);
		Assert.Equal(-26.83f, Play.Find<SkriptaZaiOS>("iOSRaspored").DugmePauza.transform.localPosition.x, 3);
		Vector2[] uv = ((MeshFilter)GameObject.Find("AtlasPlane").GetComponent("MeshFilter")).mesh.uv;
		Assert.Equal(4, uv.Length);
		Assert.Null(GameObject.Find("AtlasPlane").GetComponent<Atlas>());

		PozadinaParalax paralax = Play.Find<PozadinaParalax>("PozadinaDaleko");
		// Moving the hero to x 20 and running 5 seconds must leave the far background at x 14.
		Play.Hero.transform.position = new Vector3(20, 0, 0);
		Host.Run(5f);
		Assert.Equal(14f, paralax.transform.position.x, 3);
	}

	[Fact]
	public void Job10_HeroWalksTurnsAndTheSwordHitsUpToThreeInFront()
	{
		Play.Game();
		glavna_skripta glavna = Play.Glavna;
		GameObject hero = Play.Hero;
		Host.Run(0.5f);
		Host.Touch(glavna.desnooodugme);
		Host.Run(1f);
		Host.ReleaseAll();
		// One second holding the right button moves the hero 6.3 units, which is 30 steps of 0.21.
		// The camera stays 4 to 5 units to the right of the hero.
		Assert.Equal(30 * 0.21f, hero.transform.position.x, 2);
		Assert.InRange(glavna.glavnaKamera.transform.position.x - hero.transform.position.x, 4f, 5f);

		// A one-step tap on the left button swaps the shown model: child 1 becomes active and
		// child 0 inactive. The right tap then turns the hero back before the swing.
		Host.Touch(glavna.levodugme);
		Host.Step();
		Host.ReleaseAll();
		Assert.True(hero.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(hero.transform.GetChild(0).gameObject.activeSelf);
		Host.Touch(glavna.desnooodugme);
		Host.Step();
		Host.ReleaseAll();

		GameObject[] zombies = Play.Zombies;
		// Four zombies stand at 1, 1.5, 2 and 2.5 and one at -20. A single sword swing takes 7
		// from the three nearest and leaves the fourth whole, so a hit reaches at most three in
		// front.
		for (int i = 0; i < 5; i++) Play.Place(zombies[i], i < 4 ? 1 + i * 0.5f : -20);
		Host.Touch(glavna.pucajdugme);
		Host.Step();
		Host.ReleaseAll();
		for (int i = 0; i < 4; i++)
		{
			SkriptaZombiji z = zombies[i].GetComponent<SkriptaZombiji>();
			Assert.Equal(i < 3 ? z.maxhealth - 7 : z.maxhealth, z.currenthealth);
		}
	}

	[Fact]
	public void Hero_StaysWithinThirtyUnits()
	{
		Play.Game();
		Play.Hero.transform.position = new Vector3(29.9f, 0, 0);
		Host.Touch(Play.Glavna.desnooodugme);
		Host.Run(1f);
		// Starting at 29.9, a second of walking must end at 30.11. That is exactly one 0.21 step,
		// after which the hero stops past 30.
		Assert.Equal(29.9f + 0.21f, Play.Hero.transform.position.x, 3);
	}

	[Fact]
	public void Guns_HitTheNearestInFrontShowAmmoAndAnEmptyClipFallsBackAfterSixTenths()
	{
		Play.Game();
		glavna_skripta glavna = Play.Glavna;
		Host.Run(0.5f);
		glavna.PromeniOruzje(1);
		Host.Step();
		// Weapon 1 shows 12 rounds. One shot leaves 11 and takes 12 health from the zombie at 5,
		// while the one at 8 behind it is untouched.
		Assert.Equal("12", glavna.Tekst.text);
		GameObject[] zombies = Play.Zombies;
		Play.Place(zombies[0], 8);
		Play.Place(zombies[1], 5);
		Host.Touch(glavna.pucajdugme);
		Host.Step();
		Host.ReleaseAll();
		Assert.Equal("11", glavna.Tekst.text);
		Assert.Equal(zombies[1].GetComponent<SkriptaZombiji>().maxhealth - 12, zombies[1].GetComponent<SkriptaZombiji>().currenthealth);
		Assert.Equal(zombies[0].GetComponent<SkriptaZombiji>().maxhealth, zombies[0].GetComponent<SkriptaZombiji>().currenthealth);

		glavna.PromeniOruzje(5);
		Host.Touch(glavna.pucajdugme);
		// Holding fire with weapon 5 must empty it within 3 seconds. After release it is still
		// selected at 0.5 seconds and falls back to weapon 0 within another 0.2. The ammo text is
		// empty one step later.
		Assert.True(Host.RunUntil(() => glavna.Tekst.text == "0", 3f));
		Host.ReleaseAll();
		Host.Run(0.5f);
		Assert.Equal(5, glavna_skripta.weaponIndex);
		Assert.True(Host.RunUntil(() => glavna_skripta.weaponIndex == 0, 0.2f));
		Host.Step();
		Assert.Equal(string.Empty, glavna.Tekst.text);
	}

	[Fact]
	public void Guns_AFrameHitchFiresTheMissedShots()
	{
		Play.Game();
		glavna_skripta glavna = Play.Glavna;
		glavna.PromeniOruzje(3);
		Host.Touch(glavna.pucajdugme);
		// A single 0.4-second step while holding fire with weapon 3 must use at least two rounds,
		// so shots owed by a long frame are fired together.
		Host.Run(0.5f);
		int before = int.Parse(glavna.Tekst.text);
		Host.Step(0.4f);
		Host.Step();
		Assert.True(before - int.Parse(glavna.Tekst.text) >= 2);
	}

	[Fact]
	public void Job11_FiveZombiesAtStartFiveMoreAtTheFifthKillAndTheCounters()
	{
		Play.Game();
		Assert.Equal(5, Play.Zombies.Length);
		// Reaching 5 kills starts the second wave, and live zombies plus objects tagged a then
		// total 10. The counters show 5 kills and the static experience, and by 20 kills a ZombieA
		// clone exists.
		Play.KillUntil(5);
		Host.Step();
		Assert.Equal(10, Play.Zombies.Length + GameObject.FindGameObjectsWithTag("a").Length);
		InstantiateZombie spawner = Play.Find<InstantiateZombie>("zombieCreator");
		Assert.Equal("5", spawner.brMrtvih.text);
		Assert.Equal(InstantiateZombie.experience.ToString(), spawner.xp.text);
		Play.KillUntil(20);
		Host.Step();
		Assert.NotNull(GameObject.Find("ZombieA(Clone)"));
	}

	[Fact]
	public void Waves_TenZombiesFromTwoThousandSavedXp()
	{
		// Saved experience 2000 starts the game with 10 zombies instead of 5.
		Play.Game(true, () => PlayerPrefs.SetInt("experience", 2000));
		Assert.Equal(10, Play.Zombies.Length);
	}
}
