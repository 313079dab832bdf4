using UnityEngine;
using Xunit;

public class HealthTests
{
	[Fact]
	public void Job15_CheatModeReachesTheCrateSpawner()
	{
		Play.Game(true, () => Kontroler.cheatmode = true);
		Assert.True(Play.Find<InstantiateBox>("weaponCreator").cheatmode);
		Assert.DoesNotContain("Error: SendMessage Cheat has no receiver!", Debug.lines);
	}
}
