/*
 * Exercises the falling weapon and health crates. This covers InstantiateBox spawning on a timer,
 * taking a crate by tap or by walking over it, crates expiring, the WeaponSpawner swap and the
 * SkriptaZaOruzja drop slots. Tests drive time through Host.Run and Host.RunUntil and tap through
 * TouchOnce. They then read glavna_skripta.weaponIndex, hero health and PlayerPrefs mission flags.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CrateTests
{
	/// <summary>
	/// Maps each crate clone name to the weaponIndex that taking it must set, so the first test
	/// accepts whichever weapon crate spawns first.
	/// </summary>
	static readonly Dictionary<string, int> weapons = new Dictionary<string, int>
	{
		{ "WeaponGun(Clone)", 1 }, { "WeaponLSword(Clone)", 2 }, { "WeaponAK47(Clone)", 3 }, { "WeaponTestera(Clone)", 4 }, { "WeaponTop(Clone)", 5 },
	};

	/// <summary>
	/// A tap is a touch held for exactly one Host.Step and then released, so the target sees a
	/// single press.
	/// </summary>
	static void TouchOnce(GameObject target)
	{
		Host.Touch(target);
		Host.Step();
		Host.ReleaseAll();
	}

	[Fact]
	public void Job14_ACrateFallsAndATapTakesItsWeapon()
	{
		Play.Game();
		InstantiateBox box = Play.Find<InstantiateBox>("weaponCreator");
		// The first crate must appear within 8.1 seconds. 1.1 more seconds let it settle at y 1 on
		// the z -7 play line.
		Assert.True(Host.RunUntil(() => box.TatkoZaKutije.transform.childCount > 0, 8.1f));
		GameObject crate = box.TatkoZaKutije.transform.GetChild(0).gameObject;
		Assert.Equal("box", crate.tag);
		Host.Run(1.1f);
		Assert.Equal(1f, crate.transform.position.y);
		Assert.Equal(-7f, crate.transform.position.z);
		TouchOnce(crate);
		Assert.False(crate.activeSelf);
		Assert.Equal(weapons[crate.name], glavna_skripta.weaponIndex);
	}

	[Fact]
	public void Crates_HealthHealsAndThePadPicksUpByWalking()
	{
		Play.Game();
		SkriptaZaStevuHealthItd stevo = Play.Hero.GetComponent<SkriptaZaStevuHealthItd>();
		InstantiateBox box = Play.Find<InstantiateBox>("weaponCreator");
		// Damage 50 leaves 50 and the pickup must give 90, so a health crate heals 40 here. The
		// second round repeats this: 90 - 50 = 40, then 80.
		stevo.Damage(50);
		box.InstancirajHealth();
		Host.Run(1.1f);
		GameObject health = GameObject.Find("Health(Clone)");
		TouchOnce(health);
		Assert.Equal(90f, stevo.currenthealth);

		stevo.Damage(50);
		// With Moga_ControllerManager.connected set, no tap is made. Placing the crate 0.5 units
		// from the hero is enough for it to be taken on the next step.
		Moga_ControllerManager.connected = true;
		box.InstancirajHealth();
		health = GameObject.Find("Health(Clone)");
		Host.Step();
		health.transform.position = new Vector3(Play.Hero.transform.position.x + 0.5f, 1, -7);
		Host.Step();
		Assert.False(health.activeSelf);
		Assert.Equal(80f, stevo.currenthealth);
	}

	[Fact]
	public void Crates_FiveBoxesAndTheLaserSwordEarnTheirMissions()
	{
		Play.Game(true, () => Play.DoneFirst(1));
		InstantiateBox box = Play.Find<InstantiateBox>("weaponCreator");
		for (int i = 0; i < 5; i++)
		{
			// Five copies of Oruzje2 are placed 3 units apart so that no tap reaches an earlier
			// crate. Ach5K must stay 0 through the fourth and become 1 on the fifth.
			GameObject crate = (GameObject)Object.Instantiate(box.Oruzje2, new Vector3(-20 + i * 3, 5, 7), Quaternion.identity);
			Host.Run(1.1f);
			TouchOnce(crate);
			Assert.Equal(i < 4 ? 0 : 1, PlayerPrefs.GetInt("Ach5K"));
		}
		Assert.Equal(1, PlayerPrefs.GetInt("AchLmac"));
		Assert.Equal(2, glavna_skripta.weaponIndex);
	}

	[Fact]
	public void Crates_EveryTenSecondsAndHealthAfterTheFifth()
	{
		// The predicate always returns false, so RunUntil runs the full 49 seconds while every
		// crate parented under TatkoZaKutije is collected. Five distinct crates with no health
		// crate among them fit one crate per ten seconds. A health crate must then follow within 4
		// more seconds.
		Play.Game(true, () => Kontroler.cheatmode = true);
		InstantiateBox box = Play.Find<InstantiateBox>("weaponCreator");
		HashSet<GameObject> seen = new HashSet<GameObject>();
		Host.RunUntil(() =>
		{
			foreach (Transform crate in box.TatkoZaKutije.transform) seen.Add(crate.gameObject);
			return false;
		}, 49f);
		Assert.Equal(5, seen.Count);
		Assert.DoesNotContain(seen, crate => crate.name == "Health(Clone)");
		Assert.True(Host.RunUntil(() => GameObject.Find("Health(Clone)") != null, 4f));
	}

	[Fact]
	public void Crates_BlinkAndGoAway()
	{
		Play.Game();
		// The fallen crate is destroyed by 5.1 seconds. The CekajIDeaktivirajKutiju object is by
		// then playing trepkanje and is inactive 5 seconds later.
		GameObject fallen = (GameObject)Object.Instantiate(Play.Find<InstantiateBox>("weaponCreator").Oruzje1, new Vector3(0, 5, 7), Quaternion.identity);
		GameObject waiting = Scenes.Make("Kutija");
		waiting.AddComponent<CekajIDeaktivirajKutiju>();
		Host.Run(5.1f);
		Assert.True(fallen == null);
		Assert.True(waiting.animation.IsPlaying("trepkanje"));
		Host.Run(5f);
		Assert.False(waiting.activeSelf);
	}

	[Fact]
	public void Crates_TheSpawnerSwapsTheWeaponByABoxedNumber()
	{
		Play.Game();
		WeaponSpawner spawner = Scenes.Make("Spawner").AddComponent<WeaponSpawner>();
		// The six prefab fields Oruzje0 to Oruzje5 are set by reflection on their names. Renaming
		// a field makes GetField return null, and SetValue then throws at run time rather than
		// failing at compile time.
		foreach (int i in new[] { 0, 1, 2, 3, 4, 5 })
			typeof(WeaponSpawner).GetField("Oruzje" + i).SetValue(spawner, Host.Prefab("Oruzje" + i));
		Host.Step();
		// Oruzje0 appears on the first step. Each UzmiOruzje call replaces the current clone with
		// the chosen one, placed one unit above the spawner.
		Assert.NotNull(GameObject.Find("Oruzje0(Clone)"));
		spawner.UzmiOruzje(3);
		Host.Step();
		Assert.Null(GameObject.Find("Oruzje0(Clone)"));
		Assert.NotNull(GameObject.Find("Oruzje3(Clone)"));
		Assert.Equal(spawner.transform.position.y + 1, GameObject.Find("Oruzje3(Clone)").transform.position.y);
		spawner.UzmiOruzje(2);
		Host.Step();
		Assert.Null(GameObject.Find("Oruzje3(Clone)"));
		// Index 7 has no prefab field. The test expects no Oruzje7 clone, with the previous
		// Oruzje2 clone still removed.
		spawner.UzmiOruzje(7);
		Host.Step();
		Assert.Null(GameObject.Find("Oruzje7(Clone)"));
		Assert.Null(GameObject.Find("Oruzje2(Clone)"));
	}

	[Fact]
	public void Job14_CrateSlotsStartDropping()
	{
		Play.Game();
		SkriptaZaOruzja slots = Scenes.Make("Oruzja").AddComponent<SkriptaZaOruzja>();
		// Each of the eleven prefabs gets a Pad child with an Animation and a Collider, because
		// the check below reads child 0 of each slot crate and expects it to play Pad.
		slots.PrefabKutije = new GameObject[11];
		for (int i = 0; i < 11; i++)
		{
			slots.PrefabKutije[i] = Host.Prefab("Kutija" + i);
			GameObject pad = new GameObject("Pad");
			pad.AddComponent<Animation>();
			pad.AddComponent<Collider>();
			pad.transform.parent = slots.PrefabKutije[i].transform;
		}
		slots.TatkoZaKutije = new GameObject("TatkoZaKutije");
		slots.TatkoNaSvi = GameObject.Find("sve ide ovde");
		slots.GranicaIgralistaLevo = -9;
		slots.GranicaIgralistaDesno = 9;

		GameObject dropped = null;
		Assert.True(Host.RunUntil(() =>
		{
			// KutijeZaOruzja can still be null before the script fills it, so an empty array is
			// iterated instead. A slot counts as dropped once its first child is active.
			foreach (GameObject kutija in slots.KutijeZaOruzja ?? new GameObject[0])
				if (kutija != null && kutija.transform.GetChild(0).gameObject.activeSelf) dropped = kutija.transform.GetChild(0).gameObject;
			return dropped != null;
		}, 10f));
		Assert.True(dropped.animation.IsPlaying("Pad"));
		// The dropped pad must sit at its parent's x. Five slots are expected even though eleven
		// prefabs were given.
		Assert.Equal(dropped.transform.parent.position.x, dropped.transform.position.x);
		Assert.Equal(5, slots.KutijeZaOruzja.Length);
		Play.Tap(Play.Glavna.pucajdugme);
	}
}
