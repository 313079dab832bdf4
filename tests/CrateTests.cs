using UnityEngine;
using Xunit;

public class CrateTests
{
	[Fact]
	public void Job14_CrateSlotsStartDropping()
	{
		Play.Game();
		SkriptaZaOruzja slots = Scenes.Make("Oruzja").AddComponent<SkriptaZaOruzja>();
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
			foreach (GameObject kutija in slots.KutijeZaOruzja ?? new GameObject[0])
				if (kutija != null && kutija.transform.GetChild(0).gameObject.activeSelf) dropped = kutija.transform.GetChild(0).gameObject;
			return dropped != null;
		}, 10f));
		Assert.True(dropped.animation.IsPlaying("Pad"));
	}
}
