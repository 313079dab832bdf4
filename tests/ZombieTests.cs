/*
 * Runs zombies through death, respawn, walking, attacking and patrolling in the live game scene,
 * reading their tag, position, health and the static XP counter.
 */
using UnityEngine;
using Xunit;

public class ZombieTests
{
	static GameObject FirstZombie() { return GameObject.FindGameObjectsWithTag("zombi")[0]; }

	[Fact]
	public void Job12_ZombieDiesGivesXpAndRisesTwoSecondsLater()
	{
		Play.Game();
		GameObject zombie = FirstZombie();
		SkriptaZombiji skripta = zombie.GetComponent<SkriptaZombiji>();
		Vector3 spawn = new Vector3(skripta.x, skripta.y, skripta.z);
		int xpBefore = InstantiateZombie.experience;
		// Expected XP gain, indexed by the zombie's tipzombija.
		int[] xpByType = { 0, 1, 1, 1, 2, 3, 5, 10 };

		while (!skripta.umire) zombie.SendMessage("Damage", 10);

		Assert.Equal("a", zombie.tag);
		Assert.Equal(xpBefore + xpByType[skripta.tipzombija], InstantiateZombie.experience);
		// The zombie is still dead at 1.9 s. By 2.2 s it is back at its spawn point or at that
		// point mirrored in x. By 3.7 s it is tagged "zombi" again at full health.
		Host.Run(1.9f);
		Assert.Equal("a", zombie.tag);
		Host.Run(0.3f);
		Assert.True(zombie.transform.position == spawn || zombie.transform.position == new Vector3(-spawn.x, spawn.y, spawn.z));
		Host.Run(1.5f);
		Assert.Equal("zombi", zombie.tag);
		Assert.Equal(skripta.maxhealth, skripta.currenthealth);
	}

	[Fact]
	public void Zombies_WalkToTheHeroAndHitForFive()
	{
		Play.Game();
		GameObject zombie = Play.Zombies[0];
		// The other zombies are deactivated so that only this one reaches and hits the hero.
		foreach (GameObject other in Play.Zombies) if (other != zombie) other.SetActive(false);
		Play.Place(zombie, 10);
		Host.Run(2.6f);
		Assert.Equal(Play.Hero.transform.position.x + 3.5f, zombie.transform.position.x, 1);
		Assert.Equal(95f, Play.Hero.GetComponent<SkriptaZaStevuHealthItd>().currenthealth);
	}

	[Fact]
	public void Zombies_ThePatrollerTurnsAtItsBoundsAndAjdeRuns()
	{
		Play.Game();
		GameObject patrol = Scenes.Make("Patrola");
		// Both children are made under the patrol object in this order; the check below reads the
		// second one through GetChild(1).
		Scenes.Make("desno", patrol);
		Scenes.Make("levo", patrol);
		patrol.transform.position = new Vector3(1, 0, 0);
		brainiacprati1 patroller = patrol.AddComponent<brainiacprati1>();
		Ajde ajde = patrol.AddComponent<Ajde>();
		ajde.igrac = Play.Hero;
		// After 2 s the patroller is past x = 5; 4 more seconds set dete to 1.
		Host.Run(2f);
		Assert.True(patrol.transform.position.x > 5f);
		Host.Run(4f);
		Assert.Equal(1, patroller.dete);
		Assert.True(patrol.transform.GetChild(1).gameObject.activeSelf);
	}
}
