// Test helpers: start the program from its boot scene as the start does, and reach the menus or
// the game the way a user would.
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>A fresh world with the start's levels; the boot scene has loaded the menus.</summary>
	public static void Menus(System.Action before = null, bool firstLaunch = false)
	{
		Host.Reset(3);
		Debug.quiet = true;
		Screen.width = 1280;
		Screen.height = 720;
		ResetStatics();
		if (!firstLaunch)
		{
			PlayerPrefs.SetInt("prikaziprviekran", 1);
			PlayerPrefs.SetInt("prikazantut", 1);
		}
		if (before != null) before();
		Scenes.Register();
		Host.LoadLevel(0);
		Host.Run(0.2f);
	}

	public static MeniEkranSkripta Meni { get { return Find<MeniEkranSkripta>("HolderMeni"); } }

	/// <summary>The gameplay scene after the boot and menus, past the start-missions panel.</summary>
	public static void Game(bool closeMissions = true, System.Action before = null)
	{
		Menus(before);
		Host.LoadLevel(1);
		Host.Step();
		if (closeMissions) Tap(Find<SettingsSkripta2>("MissionsPocetak").Iksic);
	}

	public static glavna_skripta Glavna { get { return Find<glavna_skripta>("sve ide ovde"); } }
	public static GameObject Hero { get { return GameObject.Find("igrac"); } }
	public static GameObject[] Zombies { get { return GameObject.FindGameObjectsWithTag("zombi"); } }

	/// <summary>Kills live zombies one a frame until the run's kill count reaches target.</summary>
	public static void KillUntil(int target)
	{
		while (InstantiateZombie.brojmrtvih < target)
		{
			if (Zombies.Length > 0) Zombies[0].SendMessage("Damage", 1000);
			Host.Step();
		}
	}

	static readonly string[] keys = { "Ach5Z", "AchLmac", "AchFr", "Ach5K", "Ach25Z", "AchTes", "Ach100Z", "AchBoljiP", "AchFrI", "AchTop", "AchYipp", "AchBMIP", "AchHulk", "AchFrII", "AchBoljaTes", "Ach500Z", "AchKitch", "Ach50K", "AchKingMali", "AchNoScr", "Ach1000Z", "AchFrIII", "AchBoljiTop", "AchKing", "Ach2000Z" };

	/// <summary>Marks the missions at these indices as done in earlier runs.</summary>
	public static void Done(params int[] missions) { foreach (int i in missions) PlayerPrefs.SetInt(keys[i], 1); }
	public static void DoneFirst(int count) { for (int i = 0; i < count; i++) PlayerPrefs.SetInt(keys[i], 1); }

	/// <summary>Puts a zombie at dx along x from the hero.</summary>
	public static void Place(GameObject zombie, float dx)
	{
		Vector3 p = zombie.transform.position;
		zombie.transform.position = new Vector3(Hero.transform.position.x + dx, p.y, p.z);
	}

	/// <summary>A tap, then a frame for what it opened to start.</summary>
	public static void Tap(GameObject target)
	{
		Host.Tap(target);
		Host.Step();
	}

	public static T Find<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>The scripts' static counters outlive a level, as in the engine; a new test starts them anew.</summary>
	static void ResetStatics()
	{
		SkriptaZombiji.proverafrenzi = false; SkriptaZombiji.brojfrenzi = SkriptaZombiji.brojfrenzi1 = SkriptaZombiji.brojfrenzi2 = SkriptaZombiji.brojfrenzi3 = 0;
		SkriptaZombiji.yippie1 = true; SkriptaZombiji.yippiekiyeybool = false; SkriptaZombiji.brojyippie = 0;
		SkriptaZombiji.brojnoscratch = SkriptaZombiji.brojkitchenslicer = SkriptaZombiji.kingslayer = SkriptaZombiji.kingslayer1 = 0;
		SkriptaZombiji.noscratchbool = SkriptaZombiji.kitchenslicer = SkriptaZombiji.kingslayerbool = true;
		SkriptaZombiji.n = SkriptaZombiji.br25 = SkriptaZombiji.br100 = SkriptaZombiji.br500 = SkriptaZombiji.br1000 = SkriptaZombiji.br2000 = 0;
		SkriptaZombiji.cheatmode = false;
		foreach (FieldInfo f in typeof(SkriptaZombiji).GetFields(BindingFlags.Static | BindingFlags.Public))
			if (f.Name.StartsWith("ispunjen")) f.SetValue(null, false);
		KlikNaOruzje.ispunjen2 = KlikNaOruzje.ispunjen4 = KlikNaOruzje.ispunjen6 = KlikNaOruzje.ispunjen10 = KlikNaOruzje.ispunjen18 = false;
		KlikNaOruzje.g = KlikNaOruzje.r = 0;
		InstantiateZombie.brojmrtvih = InstantiateZombie.experience = InstantiateZombie.totalxp = 0;
		Achievements.m = 3;
		Kontroler.cheatmode = false;
		Kontroler.soundon = Kontroler.musicon = true;
		glavna_skripta.korak = 0.23f;
		glavna_skripta.weaponIndex = 0;
		SkriptaZaStevuHealthItd.napadnut = false;
		SkriptaZaStevuHealthItd.vibracija = true;
		MOGANESTO.stanjeOpste = 0;
		MOGANESTO.PrviGame = true;
		startUp.LogovanNaGoogle = false;
		Moga_ControllerManager.connected = Moga_ControllerManager.pro = false;
	}
}
