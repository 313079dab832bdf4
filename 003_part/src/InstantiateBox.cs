/*
 * Spawns pickups at random x positions along a row at height 5 and depth 7, parenting each under
 * TatkoZaKutije. Start waits a random 0–8 seconds and drops one weapon box; Main, when run, loops
 * every 10 seconds and records each spawn's x in the ring buffer pozicije so later spawns are
 * nudged away from the last ten. The weapon range widens with InstantiateZombie.experience, and
 * the spawn rate grows with InstantiateZombie.brojmrtvih and SpawnCount.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class InstantiateBox : MonoBehaviour 
{
	public GameObject Oruzje1;
	public GameObject Oruzje2;
	public GameObject Oruzje3;
	public GameObject Oruzje4;
	public GameObject Oruzje5;
	public GameObject Health;
	public int oruzje;
	public int SpawnCount;
	public int SlotIndex;
	public int SpawnPosition;
	/// <summary>
	/// Ring buffer of the last ten spawn x positions, written at SlotIndex, which wraps from 10
	/// back to 0.
	/// </summary>
	public int[] pozicije;
	public int Experience;
	public bool cheatmode;
	public GameObject TatkoZaKutije;
	public int weapon;

	public InstantiateBox()
	{
		oruzje = 1;
		SpawnCount = 1;
	}

	public virtual IEnumerator Start()
	{
		// Slots start at 0, so the first spawns also avoid x near 0. Only spawns made from Main
		// are recorded here.
		pozicije = new int[10];
		for(int p = 0; p < 10; p++)
		{
			pozicije[p] = 0;
		}
		var pocetnovreme = UnityEngine.Random.Range(0f,8f);
		yield return new WaitForSeconds(pocetnovreme);
		InstancirajKutiju();
		Experience = PlayerPrefs.GetInt("experience");
	}

	public virtual void CheatMode()
	{
		cheatmode = true;
	}

	public virtual void Update()
	{
	}

	public virtual void InstancirajKutiju()
	{
		var xLower = -40;
		var xUpper = 40;
		var yPos = 5;
		var zPos = 7;
		Quaternion rotacija = default(Quaternion);
		rotacija.z = 180;
		// The int overload excludes the upper bound, so xPos is -40..39.
		var xPos = UnityEngine.Random.Range(xLower,xUpper);
		for(int o = 0; o < 10; o++)
		{
			// One pass over the buffer: a slot 0 or 1 away pushes xPos 3 to the right. For
			// example, xPos 10 with a stored 11 becomes 13.
			if(Mathf.Abs(pozicije[o] - xPos) < 2)
			{
				xPos += 3;
			}
		}
		SpawnPosition = (int)xPos;
		Vector3 poz = new Vector3(xPos,yPos,zPos);
		var moguciTipoviLowFPS = 4;
		if(InstantiateZombie.experience > 150)
		{
			moguciTipoviLowFPS = 5;
		}
		if(InstantiateZombie.experience > 500)
		{
			moguciTipoviLowFPS = 6;
		}
		// The upper bound is exclusive, giving 1..3, 1..4 above 150 experience, or 1..5 above 500,
		// so Oruzje5 appears only past 500.
		oruzje = UnityEngine.Random.Range(1,moguciTipoviLowFPS);
		switch(oruzje)
		{
			case 1:
				var kutija1 = (GameObject)Instantiate(Oruzje1, poz, rotacija);
				kutija1.transform.parent = TatkoZaKutije.transform;
				break;
			case 2:
				var kutija2 = (GameObject)Instantiate(Oruzje2, poz, rotacija);
				kutija2.transform.parent = TatkoZaKutije.transform;
				break;
			case 3:
				var kutija3 = (GameObject)Instantiate(Oruzje3, poz, rotacija);
				kutija3.transform.parent = TatkoZaKutije.transform;
				break;
			case 4:
				var kutija4 = (GameObject)Instantiate(Oruzje4, poz, rotacija);
				kutija4.transform.parent = TatkoZaKutije.transform;
				break;
			case 5:
				var kutija5 = (GameObject)Instantiate(Oruzje5, poz, rotacija);
				kutija5.transform.parent = TatkoZaKutije.transform;
				break;
		}
	}

	public virtual void InstancirajHealth()
	{
		var xLower = -40;
		var xUpper = 40;
		var yPos = 5;
		var zPos = 7;
		Quaternion rotacija = default(Quaternion);
		rotacija.z = 180;
		var xPos = UnityEngine.Random.Range(xLower,xUpper);
		for(int o = 0; o < 10; o++)
		{
			if(Mathf.Abs(pozicije[o] - xPos) < 2)
			{
				xPos += 3;
			}
		}
		SpawnPosition = xPos;
		Vector3 poz = new Vector3(xPos,yPos,zPos);
		var hel = (GameObject)Instantiate(Health, poz, rotacija);
		hel.transform.parent = TatkoZaKutije.transform;
	}

	public virtual IEnumerator Main()
	{
		while(true)
		{
			yield return new WaitForSeconds(10);
			InstancirajKutiju();
			// Only regular boxes advance SpawnCount. It starts at 1, so the first health pickup
			// comes on the fifth pass.
			SpawnCount++;
			pozicije[SlotIndex] = SpawnPosition;
			SlotIndex++;
			if(SlotIndex == 10)
			{
				SlotIndex = 0;
			}
			if(SpawnCount % 6 == 0)
			{
				var vr = UnityEngine.Random.Range(0.5f,2.6f);
				yield return new WaitForSeconds(vr);
				InstancirajHealth();
				pozicije[SlotIndex] = SpawnPosition;
				SlotIndex++;
				if(SlotIndex == 10)
				{
					SlotIndex = 0;
				}
			}
			// Extra boxes above 30 and 600 kills do not change SpawnCount.
			if(InstantiateZombie.brojmrtvih > 30)
			{
				var rr = UnityEngine.Random.Range(0.5f,2.6f);
				yield return new WaitForSeconds(rr);
				InstancirajKutiju();
				pozicije[SlotIndex] = SpawnPosition;
				SlotIndex++;
				if(SlotIndex == 10)
				{
					SlotIndex = 0;
				}
			}
			if(InstantiateZombie.brojmrtvih > 600)
			{
				var rr = UnityEngine.Random.Range(0.5f,2.6f);
				yield return new WaitForSeconds(rr);
				InstancirajKutiju();
				pozicije[SlotIndex] = SpawnPosition;
				SlotIndex++;
				if(SlotIndex == 10)
				{
					SlotIndex = 0;
				}
			}
		}
	}

}
