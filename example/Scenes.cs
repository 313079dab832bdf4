// The three scenes, built as the engine would load them: the real scripts on objects with the
// names the scripts find and send to, and blank placeholders for art. Tests use the same builders.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Every object built for the current scene, in the order it was made. Fill walks it to find
	/// scripts, Blank searches it for a script of a given type, and Begin and Boot clear it.
	/// </summary>
	static readonly List<GameObject> made = new List<GameObject>();
	/// <summary>
	/// Counts the placeholders made since the last Begin. Each one takes the next row: the first
	/// gets y = 100, the second y = 102, the third y = 104.
	/// </summary>
	static int slot;
	/// <summary>
	/// The current scene's camera; Blank hands it to every Camera field.
	/// </summary>
	static Camera camera;

	/// <summary>Lengths of the arrays that the scripts index; other arrays get three entries.</summary>
	static readonly Dictionary<string, int> lengths = new Dictionary<string, int>
	{
		{ "teksture", 25 }, { "DugmiciPauza", 8 }, { "SettingsDugmici", 8 }, { "GlavniEkran", 7 },
		{ "OruzjaDesno", 6 }, { "OruzjaLevo", 6 }, { "zvucizombija", 5 }, { "dugmiciContinueTabla", 2 },
		{ "DugmiciMissionsPocetak", 2 },
	};

	/// <summary>Registers the levels: 0 boot, 1 gameplay, 2 menus.</summary>
	public static void Register()
	{
		Host.RegisterLevel(0, Boot);
		Host.RegisterLevel(1, Gameplay);
		Host.RegisterLevel(2, Menus);
	}

	/// <summary>A blank placeholder with a renderer, an animation and a collider on a row of its own.</summary>
	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Renderer>();
		go.AddComponent<Animation>();
		go.AddComponent<Collider>();
		// Rows are 2 units apart, so no two placeholders share a point.
		go.transform.position = new Vector3(0, 100 + slot * 2, 0);
		slot++;
		// The parent is set before SetActive, so a hidden object is already under its owner when
		// it is hidden.
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		// Recording the object lets Fill fill its scripts and lets Blank find those scripts later.
		made.Add(go);
		return go;
	}

	static T Script<T>(string name, GameObject parent = null, bool active = true) where T : MonoBehaviour, new()
	{
		// The new object gets the placeholder components and a row, then the script.
		return Make(name, parent, active).AddComponent<T>();
	}

	/// <summary>
	/// Starts a menu or gameplay scene: it forgets the last scene's objects, restarts the rows, and
	/// makes the camera and the three objects that both scenes share.
	/// </summary>
	static GameObject Begin()
	{
		made.Clear();
		slot = 0;
		// The MainCamera tag is what Camera.main looks for, and Host.ScreenPoint turns each tap
		// target into a screen point through Camera.main.
		GameObject eye = new GameObject("Main Camera");
		eye.tag = "MainCamera";
		camera = eye.AddComponent<Camera>();
		// The camera is recorded directly rather than through Make, so it gets no placeholder
		// components and takes no row.
		made.Add(eye);
		Make("zGame");
		Make("MogaControllerManager").AddComponent<Moga_ControllerManager>();
		Make("HolderZaDijalogNemaVidea").transform.position = new Vector3(400, 400, 400);
		return eye;
	}

	/// <summary>Level 0: the ad object, kept across loads, that loads the menus.</summary>
	public static void Boot()
	{
		// Boot clears made but does not call Begin or Fill, so this level has no camera. The ad
		// object is not recorded, so no later Fill touches it.
		made.Clear();
		new GameObject("AdColonyObjekat").AddComponent<AdColonySkripta>();
	}

	/// <summary>Level 2: the first screens, the main menu and its screens.</summary>
	public static void Menus()
	{
		// Scripts are made first, wired by hand next, and Fill runs last, so it only fills the
		// references the wiring left empty.
		Begin();
		GameObject game = GameObject.Find("zGame");
		Make("StartUpGameObject").AddComponent<startUp>();
		MOGANESTO moga = Script<MOGANESTO>("MOGAGlavni");
		Kontroler kontroler = Script<Kontroler>("Kontroler");
		PrviEkranSkripta prvi = Script<PrviEkranSkripta>("PrviEkran");
		// Every screen after the first is made hidden, so PrviEkran is the screen shown at start.
		DrugiEkranSkripta1 drugi = Script<DrugiEkranSkripta1>("GoogleEkran", null, false);
		MeniEkranSkripta meni = Script<MeniEkranSkripta>("HolderMeni", null, false);
		OdaberiPozadinu pozadine = Script<OdaberiPozadinu>("HolderBiranjePozadina", null, false);
		CreateUsernameSkripta username = Script<CreateUsernameSkripta>("HolderCreateUsername", null, false);
		LoadingEkranSkripta loading = Script<LoadingEkranSkripta>("HolderLoading", null, false);
		SettingsSkripta settings = Script<SettingsSkripta>("HolderSettings", null, false);
		AchievementsEkranSkripta missions = Script<AchievementsEkranSkripta>("HolderAchievements", null, false);
		MogaHelp help = Script<MogaHelp>("MogaHelp", null, false);

		GameObject kolajder = Make("KolajderZaDijalog");
		GameObject removeHolder = Make("HolderDugmeRemoveAdds", meni.gameObject);
		kontroler.HolderMeni = meni.gameObject;
		kontroler.HolderSettings = settings.gameObject;
		kontroler.KolajderZaDijalog = kolajder;
		kontroler.HolderDugmeRemoveAdds = removeHolder;
		prvi.MeniHolder = drugi.gameObject;
		drugi.MeniHolder = meni.gameObject;
		meni.DugmeRemoveAds = Make("DugmeRemoveAds", removeHolder);
		meni.HolderAchievements = missions.gameObject;
		meni.HolderGetUsername = pozadine.gameObject;
		meni.HolderSettings = settings.gameObject;
		meni.KolajderZaDijalog = kolajder;
		pozadine.HolderMeni = meni.gameObject;
		pozadine.HolderGledajVideoDijalog = Make("HolderGledajVideoDijalog", pozadine.gameObject, false);
		pozadine.dugmeOKGledacu = Make("dugmeOKGledacu", pozadine.HolderGledajVideoDijalog).transform;
		pozadine.HolderCreateUsername = username.gameObject;
		username.HolderLoading = loading.gameObject;
		username.HolderMeni = meni.gameObject;
		username.uputstvo = Make("uputstvo", username.gameObject, false);
		settings.HolderCreateUsername = pozadine.gameObject;
		missions.HolderMeni = meni.gameObject;
		missions.HolderCreateUsername = pozadine.gameObject;
		moga.MogaHelp = help.gameObject;
		moga.GoogleEkran = drugi.gameObject;
		moga.SettingsGame = settings.gameObject;
		moga.MissionsGame = missions.gameObject;
		moga.RemoveDugme = meni.DugmeRemoveAds;
		moga.PrviEkran = prvi.gameObject;
		moga.GlavniEkranGame = meni.gameObject;
		moga.PozadineHolder = pozadine.gameObject;
		moga.mogaControllerObject = GameObject.Find("MogaControllerManager");
		// Each chained assignment hands one TextMesh to both the settings screen and the
		// controller script.
		settings.LogInLogOut = kontroler.TekstLoginGoogle = Make("LogInLogOut", settings.gameObject).AddComponent<TextMesh>();
		settings.LogInLogOutIspod = kontroler.TekstLoginGoogleIspod = Make("LogInLogOutIspod", settings.gameObject).AddComponent<TextMesh>();
		// Fill needs the shared "zGame" object, which Begin created, to answer the fields that
		// name it.
		Fill(game);
	}

	/// <summary>Level 1: the hero, the zombies, the crates, the HUD and the game's panels.</summary>
	public static void Gameplay()
	{
		// Begin returns the camera, which the HUD and the panels are parented to further down.
		GameObject eye = Begin();
		eye.transform.position = new Vector3(0f, 3.487008f, -21.16174f);
		GameObject game = GameObject.Find("zGame");

		GameObject hud = Make("HUD", eye);
		// The HUD is a child of the camera, so this moves it 16 units along the camera's local z.
		hud.transform.localPosition = hud.transform.localPosition + new Vector3(0, 0, 16);
		GameObject levo = Make("DugmeLevo", hud), desno = Make("DugmeDesno", hud), pucaj = Make("DugmePucaj", hud), pauza = Make("DugmePauza", hud);
		TextMesh ubijeni = Make("TekstUbijeni", hud).AddComponent<TextMesh>(), iskustvo = Make("TekstXp", hud).AddComponent<TextMesh>();
		TextMesh municija = Make("TekstMunicija", hud).AddComponent<TextMesh>();

		InstantiateZombie spawner = Script<InstantiateZombie>("zombieCreator");
		// Each prefab gets a type number from 1 to 7 and its maximum health, for example ZombieA
		// is type 4 with 80.
		spawner.Zombie1 = Zombie("Zombie1", 1, 20);
		spawner.Zombie2 = Zombie("Zombie2", 2, 30);
		spawner.Zombie3 = Zombie("Zombie3", 3, 40);
		spawner.ZombieA = Zombie("ZombieA", 4, 80);
		spawner.ZombieB = Zombie("ZombieB", 5, 100);
		spawner.ZombieC = Zombie("ZombieC", 6, 200);
		spawner.ZombieD = Zombie("ZombieD", 7, 300);
		// Each group gets its own parent object, stored in the field named "TatkoZombiji" plus the
		// group. A group whose field does not exist makes GetField return null, and SetValue then
		// throws.
		foreach (string group in new[] { "1", "2", "3", "A", "B", "C", "D" })
		{
			GameObject tatko = new GameObject("TatkoZombiji" + group);
			made.Add(tatko);
			typeof(InstantiateZombie).GetField("TatkoZombiji" + group).SetValue(spawner, tatko);
		}
		spawner.brMrtvih = ubijeni;
		spawner.xp = iskustvo;

		// Made after the spawner, as the engine runs the spawner's Start first: glavna_skripta.Start
		// picks its music by the xp that the spawner loads.
		glavna_skripta glavna = Script<glavna_skripta>("sve ide ovde");
		SkriptaZaStevuHealthItd stevo = Script<SkriptaZaStevuHealthItd>("igrac");
		stevo.transform.position = Vector3.zero;
		// Side 0 is StivenDesno, shown, at local z -3. Side 1 is StivenLevo, hidden, at local z
		// -4. Each gets five parts. They are the hero's first two children, which the weapon loop
		// further down reaches as GetChild(0) and GetChild(1).
		for (int side = 0; side < 2; side++)
		{
			GameObject model = Make(side == 0 ? "StivenDesno" : "StivenLevo", stevo.gameObject, side == 0);
			model.transform.localPosition = new Vector3(0, 0, -3 - side);
			for (int part = 0; part < 5; part++) Make("deo" + part, model);
		}
		GameObject splash = Make("Splash", stevo.gameObject);
		// The three splash children start hidden. The glavna_skripta wiring reads them back by
		// child index 0 to 2.
		for (int i = 0; i < 3; i++) Make("Splash" + i, splash, false);

		Achievements achievements = Script<Achievements>("GameOver");
		// The end screen sits under GameOver and starts hidden.
		KrajIStatistika kraj = Script<KrajIStatistika>("KrajIgre", achievements.gameObject, false);

		InstantiateBox kutije = Script<InstantiateBox>("weaponCreator");
		kutije.Oruzje1 = Crate("WeaponGun");
		kutije.Oruzje2 = Crate("WeaponLSword");
		kutije.Oruzje3 = Crate("WeaponAK47");
		kutije.Oruzje4 = Crate("WeaponTestera");
		kutije.Oruzje5 = Crate("WeaponTop");
		kutije.Health = Crate("Health");
		// The crates' parent is made without Make, so it has no placeholder components and takes
		// no row.
		kutije.TatkoZaKutije = new GameObject("TatkoZaKutije");
		made.Add(kutije.TatkoZaKutije);

		SkriptaZaPauzu pauzaSkripta = Script<SkriptaZaPauzu>("Pauza");
		GameObject pausemenu = Make("PauseMenu", pauzaSkripta.gameObject, false);
		foreach (string dugme in new[] { "resumedugme", "restartdugme", "mainmenudugme", "settingsdugme", "iksic" })
			typeof(SkriptaZaPauzu).GetField(dugme).SetValue(pauzaSkripta, Make(dugme, pausemenu, dugme == "settingsdugme" || dugme == "iksic"));
		foreach (string toggle in new[] { "DugmeMusic", "DugmeSound", "DugmeVibration", "TextZaVibraciju", "TextZaVibracijuIspod", "TextZaZvucneEfekte", "TextZaZvucneEfekteIspod", "TextZaMuziku", "TextZaMuzikuIspod" })
		{
			FieldInfo f = typeof(SkriptaZaPauzu).GetField(toggle);
			// Blank gets each field's declared type, so GameObject fields get a placeholder object
			// and Component fields get a holder carrying that component.
			f.SetValue(pauzaSkripta, Blank(f.FieldType, toggle, pausemenu, game));
		}
		SkriptaZaContinue tabla = Script<SkriptaZaContinue>("TablaZaContinue", null, false);
		GameObject missionsPauza = Make("MissionsPauza", null, false);
		SettingsSkripta1 missionsIzPauze = Script<SettingsSkripta1>("MissionsIzPauze", missionsPauza);
		GameObject missionsPocetak = Make("MissionsNaPocetku", null, false);
		SettingsSkripta2 missionsNaPocetku = Script<SettingsSkripta2>("MissionsPocetak", missionsPocetak);
		// A second script on the same object, so both scripts share it.
		missionsNaPocetku.gameObject.AddComponent<SkriptaZaMissionsNaPocetku>();
		MogaDrugaScena mogaDruga = Script<MogaDrugaScena>("MOGAGlavni");

		SkriptaZaPozadine scenery = Script<SkriptaZaPozadine>("Pozadine");
		// Fill has not run yet, so these writes go into arrays the script already holds; they must
		// have at least 6 and 9 slots.
		for (int i = 0; i < 6; i++)
		{
			scenery.PozadineIza[i] = Make("PozadinaIza" + i, scenery.gameObject);
			scenery.PozadineIspred[i] = Make("PozadinaIspred" + i, scenery.gameObject);
		}
		for (int i = 0; i < 9; i++) scenery.Cvece[i] = Make("Cvet" + i, scenery.gameObject, false);
		scenery.Jahta1 = Make("Jahta1", scenery.gameObject, false);
		scenery.Jahta2 = Make("Jahta2", scenery.gameObject, false);
		scenery.Krv1 = Make("Krv1", scenery.gameObject, false);
		scenery.Krv2 = Make("Krv2", scenery.gameObject, false);
		scenery.glavnaskripta = glavna.gameObject;
		Script<PozadinaParalax>("PozadinaDaleko").Igrac = stevo.transform;
		Script<ZaFiltriranje>("Filtriranje");
		foreach (Type atlas in new[] { typeof(Atlas), typeof(Atlas1), typeof(SkriptaZaBoje), typeof(SkriptaZaBoje1) })
		{
			// Each atlas or colour script gets its own plane named after the type, for example
			// "AtlasPlane", and the plane carries a MeshFilter.
			GameObject plane = Make(atlas.Name + "Plane");
			plane.AddComponent<MeshFilter>();
			plane.AddComponent(atlas);
		}
		SkriptaZaiOS ios = Script<SkriptaZaiOS>("iOSRaspored");
		ios.DugmeLevo = levo;
		ios.DugmeDesno = desno;
		ios.DugmePucaj = pucaj;
		ios.DugmePauza = pauza;

		glavna.glavnaKamera = eye;
		glavna.kamera = camera;
		glavna.igrac = stevo.gameObject;
		glavna.targetZaKameru = stevo.transform;
		glavna.gameover = kraj.gameObject;
		glavna.pausedugme = pauza;
		glavna.levodugme = levo;
		glavna.desnooodugme = desno;
		glavna.pucajdugme = pucaj;
		glavna.Tekst = municija;
		glavna.Kraj = kraj.gameObject;
		glavna.MissionsNaPocetku = missionsPocetak;
		// The children are taken by index, in the order the splash loop made them.
		glavna.Splash1 = splash.transform.GetChild(0).gameObject;
		glavna.Splash2 = splash.transform.GetChild(1).gameObject;
		glavna.Splash3 = splash.transform.GetChild(2).gameObject;
		glavna.demo = Make("Tutorijal");
		for (int i = 0; i < 3; i++) Make("TutorijalEkran" + i, glavna.demo, false);
		// Six slots each, as in the lengths table. Every weapon is hidden under a hero model:
		// GetChild(0) is StivenDesno and GetChild(1) is StivenLevo.
		glavna.OruzjaDesno = new GameObject[6];
		glavna.OruzjaLevo = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			glavna.OruzjaDesno[i] = Make("OruzjeDesno" + i, stevo.transform.GetChild(0).gameObject, false);
			glavna.OruzjaLevo[i] = Make("OruzjeLevo" + i, stevo.transform.GetChild(1).gameObject, false);
		}

		stevo.ContinueEkran = tabla.gameObject;
		// Both chained assignments make one AudioSource shared by the hero's script and the
		// achievements script.
		stevo.IzleciSe = achievements.ZvukZaHeal1 = Make("IzleciSe", stevo.gameObject).AddComponent<AudioSource>();
		stevo.AchOstvaren = achievements.ZvukZaAch11111 = Make("ZvukZaAch11111", achievements.gameObject).AddComponent<AudioSource>();
		stevo.Splash = splash;
		stevo.Splash1 = glavna.Splash1;
		stevo.Splash2 = glavna.Splash2;
		stevo.Splash3 = glavna.Splash3;
		stevo.dugmeDesno = desno;
		stevo.dugmeLevo = levo;
		stevo.dugmePucaj = pucaj;
		stevo.dugmePauza = pauza;
		// KrajTekst and PlaneZaKraj are top-level and start hidden.
		stevo.Kraj = Make("KrajTekst", null, false).AddComponent<TextMesh>();
		stevo.planezakraj = Make("PlaneZaKraj", null, false);
		stevo.zGame = game;
		stevo.ZombieCreator = spawner.gameObject;

		kraj.weaponcreator = kutije.gameObject;
		kraj.levodugme = levo;
		kraj.desnodugme = desno;
		kraj.pucajdugme = pucaj;
		kraj.pausedugme = pauza;
		kraj.ZaAchievemente = achievements.gameObject;
		// The achievement plane and its four parts are wired explicitly, so Fill leaves these
		// fields alone.
		kraj.AchPlaneOstvareni = Make("AchPlaneOstvareni", kraj.gameObject);
		kraj.Check = Make("Check", kraj.AchPlaneOstvareni);
		kraj.AchOstvareniSlika = Make("AchOstvareniSlika", kraj.AchPlaneOstvareni);
		kraj.OpisOstvareni = Make("OpisOstvareni", kraj.AchPlaneOstvareni).AddComponent<TextMesh>();
		kraj.OkDugme = Make("OkDugme", kraj.AchPlaneOstvareni);

		pauzaSkripta.pausemenu = pausemenu;
		pauzaSkripta.pausedugme = pauza;
		pauzaSkripta.levodugme = levo;
		pauzaSkripta.desnooodugme = desno;
		pauzaSkripta.pucajdugme = pucaj;
		pauzaSkripta.Splash1 = glavna.Splash1;
		pauzaSkripta.Splash2 = glavna.Splash2;
		pauzaSkripta.Splash3 = glavna.Splash3;
		pauzaSkripta.glavnaskripta = glavna.gameObject;
		pauzaSkripta.gameOver = kraj.gameObject;
		pauzaSkripta.pozadinaZaPauzu = Make("PozadinaZaPauzu", null, false);
		pauzaSkripta.Kraj = kraj.gameObject;
		pauzaSkripta.Missions = missionsPauza;

		tabla.igrac = stevo.gameObject;
		tabla.DugmeContinue = Make("DugmeContinue", tabla.gameObject).transform;
		tabla.DugmeEndGame = Make("DugmeEndGame", tabla.gameObject).transform;
		tabla.Partikli = Make("Partikli", null, false);
		tabla.MunjeIGromovi = Make("MunjeIGromovi", null, false);

		missionsIzPauze.pausemenu = pausemenu;
		missionsIzPauze.glavni = glavna.gameObject;
		missionsIzPauze.zaPauzu = pauzaSkripta.gameObject;

		// These panels were made at the top level and are only now moved under the camera, after
		// all of their own children exist.
		foreach (GameObject panel in new[] { pauzaSkripta.gameObject, tabla.gameObject, missionsPauza, missionsPocetak, achievements.gameObject })
			panel.transform.parent = eye.transform;
		// Three HUD buttons; the pause button is not in this array.
		mogaDruga.HUD = new[] { levo, desno, pucaj };
		mogaDruga.MissionsGame = missionsPauza;
		mogaDruga.MissionsGameNaPocetak = missionsPocetak;
		mogaDruga.PauzaGame = pausemenu;
		Fill(game);
		// Detaching and reattaching the plane puts it after the placeholders that Fill just added
		// under KrajIgre.
		kraj.AchPlaneOstvareni.transform.parent = null;
		kraj.AchPlaneOstvareni.transform.parent = kraj.transform;
		// Every child of KrajIgre is then hidden, the plane and Fill's placeholders included.
		foreach (Transform child in kraj.transform) child.gameObject.SetActive(false);
	}

	/// <summary>
	/// A prefab is kept out of the scene and is never recorded in made, so Fill never fills its
	/// scripts.
	/// </summary>
	static GameObject Zombie(string name, int tip, int health)
	{
		GameObject prefab = Host.Prefab(name);
		prefab.tag = "zombi";
		SkriptaZombiji zombi = prefab.AddComponent<SkriptaZombiji>();
		zombi.tipzombija = tip;
		zombi.maxhealth = health;
		prefab.AddComponent<brainiacprati>();
		// The two children, "desno" then "levo", each get an Animation component.
		for (int i = 0; i < 2; i++)
		{
			GameObject side = new GameObject(i == 0 ? "desno" : "levo");
			side.AddComponent<Animation>();
			side.transform.parent = prefab.transform;
		}
		return prefab;
	}

	static GameObject Crate(string name)
	{
		GameObject prefab = Host.Prefab(name);
		// Crates use the tag "box". Make is not used here, so the placeholder components are added
		// one by one and the prefab takes no row.
		prefab.tag = "box";
		prefab.AddComponent<Renderer>();
		prefab.AddComponent<Animation>();
		prefab.AddComponent<Collider>();
		prefab.AddComponent<KlikNaOruzje>();
		prefab.AddComponent<WeaponsFall>();
		return prefab;
	}

	/// <summary>
	/// Points every public reference still empty at a blank placeholder of its type: a new object
	/// under the script's own (hidden for a pressed-look "Tamno" twin), the scene's camera, the
	/// scene's script of that type, or "zGame" for the platform-services object. Arrays get the
	/// lengths the scripts index.
	/// </summary>
	static void Fill(GameObject game)
	{
		// A copy of the list is walked because Blank calls Make, which adds to made; changing the
		// list while walking it directly would throw. Placeholders made during this pass are not
		// visited.
		foreach (GameObject go in made.ToArray())
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
				foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					// Only arrays of engine objects are filled. Other arrays fall to the else
					// branch, where Blank returns null for them and leaves them as they are.
					if (f.FieldType.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType.GetElementType()))
					{
						Array a = (Array)f.GetValue(script);
						if (a == null)
						{
							// A missing array gets its length from the lengths table, or 3
							// otherwise: "teksture" gets 25, and a name that is not listed gets 3.
							// An existing array keeps its length, and only its empty slots are
							// filled, each named after the field plus its index.
							a = Array.CreateInstance(f.FieldType.GetElementType(), lengths.TryGetValue(f.Name, out int n) ? n : 3);
							f.SetValue(script, a);
						}
						for (int i = 0; i < a.Length; i++)
							if (a.GetValue(i) == null) a.SetValue(Blank(f.FieldType.GetElementType(), f.Name + i, go, game), i);
					}
					else if (f.GetValue(script) == null)
					{
						object blank = Blank(f.FieldType, f.Name, go, game);
						// A null from Blank leaves the field empty. That happens when no script of
						// the type exists, the name has no match, or the type is not handled.
						if (blank != null) f.SetValue(script, blank);
					}
				}
	}

	/// <summary>
	/// The checks run in order. The camera comes first, then the names, and only then the types, so
	/// a GameObject field called "zGame" gets the shared object rather than a new placeholder.
	/// </summary>
	static object Blank(Type type, string name, GameObject owner, GameObject game)
	{
		if (type == typeof(Camera)) return camera;
		if (name == "Game" || name == "Gamre" || name == "GameGO" || name == "zGame") return game;
		// Find gives null in a scene with no "Kontroler" object, and Fill then leaves the field
		// empty.
		if (name == "KontrolerGO") return GameObject.Find("Kontroler");
		if (typeof(MonoBehaviour).IsAssignableFrom(type))
		{
			// Takes the first script of the type in build order and never makes a new one, so a
			// type that is missing from the scene stays null.
			foreach (GameObject go in made)
				if (go.GetComponent(type) is MonoBehaviour found) return found;
			return null;
		}
		// The placeholder sits under the owner's object. It is hidden when the field name starts
		// with "Tamno" in any case, so "TamnoPlay" and "tamnoPlay" are both hidden.
		if (type == typeof(GameObject)) return Make("blank " + name, owner, !name.StartsWith("Tamno", StringComparison.OrdinalIgnoreCase));
		if (typeof(Component).IsAssignableFrom(type))
		{
			GameObject holder = Make("blank " + name, owner);
			if (type == typeof(Renderer)) holder.AddComponent<ParticleEmitter>();
			// The Renderer, Animation and Collider that Make already added are reused rather than
			// added a second time.
			return holder.GetComponent(type) ?? holder.AddComponent(type);
		}
		// Each asset takes the field's name, which shows which reference it answers.
		if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(1, 1) { name = name };
		if (type == typeof(Material)) return new Material { name = name };
		if (type == typeof(AnimationClip)) return new AnimationClip { name = name };
		if (type == typeof(GUIStyle)) return new GUIStyle();
		return null;
	}
}
