/*
 * Cycles the scenery by sending PromeniPozadinu to "Pozadine", then checks which background clip
 * glavna_skripta picks and whether it plays.
 */
using UnityEngine;
using Xunit;

public class SceneryTests
{
	[Fact]
	public void Job9_CyclingTheSceneryPlaysItsMusicOnThemeOneOnly()
	{
		Play.Game();
		glavna_skripta glavna = Play.Find<glavna_skripta>("sve ide ovde");
		GameObject pozadine = GameObject.Find("Pozadine");

		pozadine.SendMessage("PromeniPozadinu");
		Assert.Same(glavna.pozadinskaplaza, glavna.pozadinska);
		Assert.True(glavna.pozadinskaplaza.isPlaying);
		pozadine.SendMessage("PromeniPozadinu");
		Assert.Same(glavna.pozadinskazima, glavna.pozadinska);
		Assert.False(glavna.pozadinskaplaza.isPlaying);

		// With "muzika" at 1, a further change keeps pozadinska as it is and leaves pozadinskanoc
		// silent.
		PlayerPrefs.SetInt("muzika", 1);
		pozadine.SendMessage("PromeniPozadinu");
		Assert.Same(glavna.pozadinskazima, glavna.pozadinska);
		Assert.False(glavna.pozadinskanoc.isPlaying);
	}
}
