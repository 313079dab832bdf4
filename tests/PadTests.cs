/*
 * Simulates a plugged-in pad by setting Moga_ControllerManager's static flags, then presses
 * joystick buttons and moves axes through Host to walk menu highlights, open and leave screens,
 * and move, fire and pause in the game. A highlight is read as which entry of a GameObject array
 * is active.
 */
using UnityEngine;
using Xunit;

public class PadTests
{
	/// <summary>
	/// Up, Down, Left and Right are read as joystick buttons 12 to 15, not as axes.
	/// </summary>
	const KeyCode A = KeyCode.JoystickButton0, Start = KeyCode.JoystickButton7, Up = KeyCode.JoystickButton12, Down = KeyCode.JoystickButton13, Left = KeyCode.JoystickButton14, Right = KeyCode.JoystickButton15;

	static void PlugIn(bool pro = false)
	{
		Moga_ControllerManager.connected = true;
		Moga_ControllerManager.pro = pro;
		// One frame lets the scripts pick up the new connection state before any key is pressed.
		Host.Step();
	}

	[Fact]
	public void Job19_ThePadMovesTheMenuHighlightConfirmsAndGoesBack()
	{
		Play.Menus();
		MOGANESTO moga = Play.Find<MOGANESTO>("MOGAGlavni");
		PlugIn();
		Assert.True(moga.GlavniEkran[0].activeSelf);
		Assert.True(moga.DugmeZaMogaUputstva.activeSelf);
		Host.Key(Left);
		Assert.False(moga.GlavniEkran[0].activeSelf);
		Assert.True(moga.GlavniEkran[1].activeSelf);
		Host.Key(Right);
		Assert.True(moga.GlavniEkran[0].activeSelf);

		Host.Key(A);
		Assert.NotNull(GameObject.Find("HolderBiranjePozadina"));
		Assert.True(moga.PozadineDugmici[0].activeSelf);
		Host.Axis("Horizontal", 1f);
		// The axis is held for exactly one step and then released, so the highlight moves one
		// place.
		Host.Step();
		Host.Axis("Horizontal", 0f);
		Assert.True(moga.PozadineDugmici[1].activeSelf);
		Host.Key(Start);
		Assert.Null(GameObject.Find("HolderBiranjePozadina"));
		Assert.NotNull(GameObject.Find("HolderMeni"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void PadMenus_HelpShowsThePictureOfThePluggedPad(bool pro)
	{
		Play.Menus();
		MOGANESTO moga = Play.Find<MOGANESTO>("MOGAGlavni");
		PlugIn(pro);
		for (int i = 0; i < 4; i++) Host.Key(Left);
		Assert.True(moga.GlavniEkran[6].activeSelf);
		Host.Key(A);
		MogaHelp help = Play.Find<MogaHelp>("MogaHelp");
		Assert.Equal(pro, help.SlicicaZaMogaPro.activeSelf);
		Assert.Equal(!pro, help.SlicicaZaMogaPocket.activeSelf);
		Play.Tap(help.TapAnywhereOnScreen.gameObject);
		Assert.False(help.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(false, "DugmeGuestGoogle", "LogujSeNaGoogle")]
	[InlineData(true, "LogujSeNaGoogle", "DugmeGuestGoogle")]
	public void PadMenus_AOnTheGoogleScreenDoesWhatTheLitButtonSays(bool up, string sent, string notSent)
	{
		// The preference is written before the boot scene loads, so the menus open on the Google
		// screen; A then sends the lit button's message, which is seen through its no-receiver log
		// line.
		Play.Menus(() => PlayerPrefs.SetInt("drugiekranprikazan4", 3));
		PlugIn();
		if (up) Host.Key(Up);
		Host.Key(A);
		Assert.NotNull(GameObject.Find("HolderMeni"));
		Assert.Contains("Error: SendMessage " + sent + " has no receiver!", Debug.lines);
		Assert.DoesNotContain("Error: SendMessage " + notSent + " has no receiver!", Debug.lines);
	}

	[Fact]
	public void Job20_ThePadHidesTheHudWalksFiresAndPauses()
	{
		// Game(false) leaves the start-missions panel open, so the pad's A is what closes it and
		// restores time.
		Play.Game(false);
		glavna_skripta glavna = Play.Glavna;
		PlugIn();
		Host.Key(A);
		Assert.False(glavna.MissionsNaPocetku.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(glavna.levodugme.activeSelf);
		Assert.False(glavna.pucajdugme.activeSelf);

		float x = Play.Hero.transform.position.x;
		Host.Axis("Horizontal", 1f);
		Host.Run(1f);
		Host.Axis("Horizontal", 0f);
		Host.Step();
		// The expected walk after one second of full axis is 29 × 0.21, checked to two decimals.
		Assert.Equal(x + 29 * 0.21f, Play.Hero.transform.position.x, 2);

		GameObject zombie = Play.Zombies[0];
		Play.Place(zombie, 2);
		// A is held for one frame and released for one, and the zombie placed 2 units away loses 7
		// health from the shot.
		Host.KeyDown(A);
		Host.Step();
		Host.KeyUp(A);
		Host.Step();
		SkriptaZombiji skripta = zombie.GetComponent<SkriptaZombiji>();
		Assert.Equal(skripta.maxhealth - 7, skripta.currenthealth);

		Host.Key(Start);
		// Half a second of run time must pass before timeScale reads 0, while the second Start
		// resumes at once.
		Host.Run(0.5f);
		Assert.Equal(0f, Time.timeScale);
		Host.Key(Start);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PadGame_PauseLayoutRunsLeftAlongTheRowAndUpTheColumn()
	{
		Play.Game();
		MogaDrugaScena moga = Play.Find<MogaDrugaScena>("MOGAGlavni");
		PlugIn();
		Play.Find<SkriptaZaPauzu>("Pauza").PozoviPauzu();
		// The same half-second wait makes sure the pause layout is up before navigation starts.
		Host.Run(0.5f);
		Assert.True(moga.DugmiciPauza[0].activeSelf);
		Host.Key(Left);
		Host.Key(Left);
		Assert.True(moga.DugmiciPauza[2].activeSelf);
		Host.Key(Up);
		Assert.True(moga.DugmiciPauza[4].activeSelf);
		Assert.False(moga.DugmiciPauza[2].activeSelf);
		Host.Key(Up);
		Host.Key(Down);
		Host.Key(Down);
		Assert.True(moga.DugmiciPauza[0].activeSelf);
		Host.Key(Up);
		Host.Key(A);
		Assert.Equal(0, PlayerPrefs.GetInt("vibracija"));
		Assert.Equal(0f, Time.timeScale);
	}
}
