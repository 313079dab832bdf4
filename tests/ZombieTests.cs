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
		int[] xpByType = { 0, 1, 1, 1, 2, 3, 5, 10 };

		while (!skripta.umire) zombie.SendMessage("Damage", 10);

		Assert.Equal("a", zombie.tag);
		Assert.Equal(xpBefore + xpByType[skripta.tipzombija], InstantiateZombie.experience);
		Host.Run(1.9f);
		Assert.Equal("a", zombie.tag);
		Host.Run(0.3f);
		Assert.True(zombie.transform.position == spawn || zombie.transform.position == new Vector3(-spawn.x, spawn.y, spawn.z));
		Host.Run(1.5f);
		Assert.Equal("zombi", zombie.tag);
		Assert.Equal(skripta.maxhealth, skripta.currenthealth);
	}
}
