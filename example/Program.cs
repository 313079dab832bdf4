// The start: does the host's part. It loads the boot scene, steps frames with no real-time
// waiting, and plays one short session as a user would, then prints the game-over figures.
using System;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		// Random is seeded with 7, so every run draws the same numbers; Reset also empties the
		// world, the preferences, time and input.
		Host.Reset(7);
		// The levels must be registered before LoadLevel, which runs the builder stored for the
		// index it is given.
		Scenes.Register();
		Host.LoadLevel(0);
		// Level 0 holds only the ad object, which loads the menus; a second of frames gives that
		// load time to happen.
		Host.Run(1f);

		Console.WriteLine("== first screen: Guest");
		Host.Tap(GameObject.Find("PrviEkran").GetComponent<PrviEkranSkripta>().GuestDugme);
		Host.Run(0.5f);
		Console.WriteLine("== main menu: New Game");
		Host.Tap(GameObject.Find("HolderMeni").GetComponent<MeniEkranSkripta>().DugmeNewGame);
		Console.WriteLine("== background: Kuca");
		Host.Tap(GameObject.Find("HolderBiranjePozadina").GetComponent<OdaberiPozadinu>().DugmeKuca.gameObject);
		// Frames are stepped until level 1 is loaded, for at most five seconds.
		Host.RunUntil(() => Application.loadedLevel == 1, 5f);

		Console.WriteLine("== game: tutorial");
		GameObject tutorijal = GameObject.Find("sve ide ovde").GetComponent<glavna_skripta>().demo;
		// At most three taps, stopping as soon as the tutorial object is hidden.
		for (int i = 0; i < 3 && tutorijal.activeSelf; i++) Host.Tap(tutorijal);
		Host.Run(1f);

		glavna_skripta glavna = GameObject.Find("sve ide ovde").GetComponent<glavna_skripta>();
		Console.WriteLine("== game: walk right and hold fire");
		// Two fingers are held at once: the first Touch also moves the mouse point onto the walk
		// button.
		Host.Touch(glavna.desnooodugme);
		Host.Touch(glavna.pucajdugme);
		Host.Run(2f);
		// ReleaseAll lifts both fingers; touching fire again keeps the hero firing, without
		// walking, for 22 seconds.
		Host.ReleaseAll();
		Host.Touch(glavna.pucajdugme);
		Host.Run(22f);
		Host.ReleaseAll();
		Console.WriteLine("== game: stand until the zombies bring the hero down");
		// The continue panel is built hidden, so this steps frames, for up to 120 seconds, until
		// Find returns it.
		Host.RunUntil(() => GameObject.Find("TablaZaContinue") != null, 120f);
		Console.WriteLine("== continue screen: End Game");
		Host.Tap(GameObject.Find("TablaZaContinue").GetComponent<SkriptaZaContinue>().DugmeEndGame.gameObject);
		Host.RunUntil(() => GameObject.Find("KrajIgre") != null, 10f);
		Host.Run(1f);
		KrajIStatistika kraj = GameObject.Find("KrajIgre").GetComponent<KrajIStatistika>();

		Console.WriteLine("== game over");
		Console.WriteLine("xp this run:     " + kraj.ExperienceText.text);
		Console.WriteLine("zombies killed:  " + kraj.KilledZombiezText.text);
		Console.WriteLine("time this run:   " + kraj.VremeigreText.text);
		Console.WriteLine("total xp:        " + kraj.TotalxpText.text);
		Console.WriteLine("total time:      " + kraj.UkupnovremeText.text);
		Application.Quit();
		return 0;
	}
}
