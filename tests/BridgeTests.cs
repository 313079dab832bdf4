/*
 * Sends the bridge objects of the menu scene the string messages that the native side would send.
 * It then checks saved PlayerPrefs, whether objects are active and the lines gathered in
 * Debug.lines. Each test starts from Play.Menus. The third test sets Application.platform to
 * IPhonePlayer and back, so the native calls throw only while that value holds.
 */
using System;
using UnityEngine;
using Xunit;

public class BridgeTests
{
	[Fact]
	public void Job21_TheRemoveAdsVideoRemovesTheAdsThroughKontroler()
	{
		Play.Menus();
		// Reward kind 1 is the remove-ads video. The test expects the removeads pref set and the
		// Kontroler button holder hidden. It also expects a reward log line and a no-receiver
		// error for KupljenoPro, which nothing in this scene answers.
		GameObject.Find("AdColonyObjekat").SendMessage("pustiVideo", 1);
		Assert.Equal(1, PlayerPrefs.GetInt("removeads"));
		Assert.False(Play.Find<Kontroler>("Kontroler").HolderDugmeRemoveAdds.activeSelf);
		Assert.Contains("Error: SendMessage KupljenoPro has no receiver!", Debug.lines);
		Assert.Contains("V4VC SUCCESS: name = ZONE_ID_REMOVE_ADS, amount = 1", Debug.lines);
	}

	[Fact]
	public void Videos_TheContinueRewardIsIgnoredInTheMenusAndTheNoVideoBoardShowsForAWhile()
	{
		Play.Menus();
		GameObject ads = GameObject.Find("AdColonyObjekat");
		// Kind 2 is the continue reward. In the menu scene no game runs, so the continue log line
		// must not appear.
		ads.SendMessage("pustiVideo", 2);
		Assert.DoesNotContain("Nastavio Igru :)", Debug.lines);

		GameObject tabla = GameObject.Find("HolderZaDijalogNemaVidea");
		ads.SendMessage("NemaVideJa");
		Assert.True(tabla.transform.position == new Vector3(0, 0, -22));
		Assert.Equal(0.01f, Time.timeScale);
		// The board stays at z -22 for 2 seconds. By the 3-second mark it has moved out to (400,
		// 400, 400), and the time scale is back from 0.01 to 1.
		Host.Run(2f);
		Assert.True(tabla.transform.position == new Vector3(0, 0, -22));
		Host.Run(1f);
		Assert.True(tabla.transform.position == new Vector3(400, 400, 400));
		Assert.Equal(1f, Time.timeScale);

		// A second NemaVideJa one second into a showing restarts the wait: 1 + 2 seconds later the
		// board is still shown, so the timer counts from the latest call.
		ads.SendMessage("NemaVideJa");
		Host.Run(1f);
		ads.SendMessage("NemaVideJa");
		Host.Run(2f);
		Assert.True(tabla.transform.position == new Vector3(0, 0, -22));
		Host.Run(1f);
		Assert.True(tabla.transform.position == new Vector3(400, 400, 400));
		Assert.Equal(1f, Time.timeScale);

		// After level 1 loads, the board is looked up again by name, and in the game scene it
		// shows at x -24 instead of 0.
		Host.LoadLevel(1);
		Host.Step();
		ads.SendMessage("NemaVideJa");
		Assert.True(GameObject.Find("HolderZaDijalogNemaVidea").transform.position == new Vector3(-24, 0, -22));
	}

	[Fact]
	public void Job22_NativeMessagesReachTheirReceiversAndBinderCallsNativeCodeOnlyOnAnIPhone()
	{
		Play.Menus();
		GameObject native = Scenes.Make("Native");
		native.AddComponent<Manager>();
		EventListener listener = native.AddComponent<EventListener>();
		TestSkripta test = native.AddComponent<TestSkripta>();
		test.poruka = Scenes.Make("Poruka").AddComponent<TextMesh>();
		native.AddComponent<iOSzaKraj>();

		native.SendMessage("nasaFunkcija", "zdravo");
		Assert.Equal("zdravo", test.poruka.text);
		Binder.postAch(5);

		// With the platform set to IPhonePlayer the native library is looked up and not found, so
		// DllNotFoundException shows that native code is reached. Disabling the listener lets the
		// message through without it.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Throws<DllNotFoundException>(() => native.SendMessage("nasaFunkcija", "na iPhoneu"));
		Assert.Throws<DllNotFoundException>(() => Binder.postAch(5));
		listener.enabled = false;
		native.SendMessage("nasaFunkcija", "bez slusaoca");
		Assert.Equal("bez slusaoca", test.poruka.text);
		Application.platform = RuntimePlatform.LinuxPlayer;

		native.SendMessage("Logovan");
		Assert.Equal(1, PlayerPrefs.GetInt("Face"));
		native.SendMessage("UhvatiIme", "Ana");
		Assert.Equal("Ana", PlayerPrefs.GetString("ImeIgraca"));

		GameObject kontroler = GameObject.Find("Kontroler");
		kontroler.SendMessage("IzLogovan", "");
		Assert.Equal(0, PlayerPrefs.GetInt("Face"));
		kontroler.SendMessage("LogovanPlus");
		Assert.Equal("Log out", kontroler.GetComponent<Kontroler>().TekstLoginGoogleIspod.text);
		kontroler.SendMessage("RestorovaoPurch");
		Assert.False(PlayerPrefs.HasKey("removeads"));
		kontroler.SendMessage("Izadji", "");
		Assert.True(Application.quitRequested);

		// Counts the log lines before two messages go to StartUpGameObject, so the equality checks
		// that neither message logs anything.
		int errors = Debug.lines.Count;
		GameObject.Find("StartUpGameObject").SendMessage("SkloniReklame");
		GameObject.Find("StartUpGameObject").SendMessage("EnsureUserReceiver", "{}");
		Assert.Equal(errors, Debug.lines.Count);
	}
}
