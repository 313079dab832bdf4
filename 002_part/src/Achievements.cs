/*
 * Tracks 25 one-time achievements, saving each as a PlayerPrefs key, showing a timed popup when
 * one is earned, and keeping a counter m that is mirrored into SkriptaZombiji.n. Each award method
 * checks its key is 0, marks the boolach slot, saves 1, queues a popup through
 * PrikaziAchievement2, then bumps m. Start clears the session flags and calls SetVarM, which
 * rebuilds m from saved keys and sets ispunjen flags on SkriptaZombiji and KlikNaOruzje. Popups
 * are shown one at a time through the prikazujem flag. ProveriIPosaljiAch forwards this session's
 * achievements to Game by SendMessage.
 */
using UnityEngine;
using System.Collections;

public class Achievements : MonoBehaviour {
	
	/// <summary>
	/// Popup captions, indexed 0 to 24 like teksture and boolach; filled only in Start, so a popup
	/// shown before Start runs has no caption array.
	/// </summary>
	private string[] tekstOpis;
	/// <summary>
	/// Read as teksture[n] for n up to 24, so it needs at least 25 entries.
	/// </summary>
	public Texture[] teksture;
	public GameObject SlikaAchievement;
	public TextMesh TekstAchievement;
	public TextMesh achtext;
	/// <summary>
	/// True from the start of a popup until its fade-out begins; PrikaziAchievement2 polls it to
	/// queue later popups.
	/// </summary>
	public bool prikazujem;
	/// <summary>
	/// Set from the PlayerPrefs key "Face" in Start; only the value 1 makes a finished popup send
	/// postAch to Game.
	/// </summary>
	public int logovan;
	/// <summary>
	/// Static, so every instance shares it. It marks achievements earned since the last Start, not
	/// all saved ones, because SetVarM never sets it.
	/// </summary>
	public static bool[] boolach = new bool[25];
	/// <summary>
	/// Base value 3 plus one per earned achievement, so it ranges from 3 to 28. For example, two
	/// saved achievements give 5.
	/// </summary>
	public static int m = 3;
	
	public GameObject Game;
	
	/// <summary>
	/// Played when a popup appears, unless ZvukZaHeal1 is already playing.
	/// </summary>
	public AudioSource ZvukZaAch11111;
    public AudioSource ZvukZaHeal1;
	
	// Use this for initialization
	void Start () {
		tekstOpis = new string[25];
		tekstOpis[0] = "5 zombies killed";
        tekstOpis[1] = "Laser sword collected ";
        tekstOpis[2] = "10 zombies combo";
        tekstOpis[3] = "5 boxes collected";
        tekstOpis[4] = "25 zombies killed";
        tekstOpis[5] = "Chainsaw collected";
        tekstOpis[6] = "100 zombies killed";
        tekstOpis[7] = "Handgun upgraded";
        tekstOpis[8] = "50 zombie combo";
        tekstOpis[9] = "Laser cannon collected";
        tekstOpis[10] = "50 near death kills";
        tekstOpis[11] = "Rifle & laser sword upgraded";
        tekstOpis[12] = "One Hulk down";
        tekstOpis[13] = "100 zombie combo";
        tekstOpis[14] = "Chainsaw upgraded";
        tekstOpis[15] = "500 zombies killed";
        tekstOpis[16] = "100 zombies killed with starting weapon ";
        tekstOpis[17] = "50 boxes collected";
        tekstOpis[18] = "Two kings killed";
        tekstOpis[19] = "100 zombies killed with full health";
        tekstOpis[20] = "1000 zombies killed";
        tekstOpis[21] = "200 zombies combo";
        tekstOpis[22] = "Laser cannon upgraded";
        tekstOpis[23] = "10 kings killed";
        tekstOpis[24] = "2000 zombies killed";
		
		//RESETUJ ACH!!!!!
		for (int i = 0; i < 25; i++) {
            boolach[i] = false;
        }
		SetVarM();
		SkriptaZombiji.n = Achievements.m;
		
    achtext.text = string.Empty;
		
		// Without the key, logovan keeps its serialized value.
		if (PlayerPrefs.HasKey("Face")) {
            logovan = PlayerPrefs.GetInt("Face");
        }
		
	}
	
	
	//kooolbekFUNKCIJA za ACHIEVEMENTE LOL
	void kooolbekFUNKCIJA(bool success){
		if(success){
			Debug.Log("USPEEEEH");
		}else{
			Debug.Log("GOVNO jedno malo");
		}
	}
	
	/// <summary>
	/// Shows achievement n for 3 seconds, then fades it out and, if logovan is 1, reports n to
	/// Game. The report comes after the wait, so it is not sent if the GameObject is deactivated
	/// during those 3 seconds, because Unity stops its coroutines then.
	/// </summary>
	IEnumerator PrikaziAchievement(int n) {
			prikazujem = true;
			
			SlikaAchievement.renderer.material.mainTexture = teksture[n];
			
			TekstAchievement.text = tekstOpis[n];
			
			SlikaAchievement.animation.Play("fadein");
			TekstAchievement.animation.Play("fadein");
		
			// Skips the achievement sound while the heal sound plays, so the two don't overlap.
			if(glavna_skripta.boolsoundon && !ZvukZaHeal1.isPlaying) ZvukZaAch11111.Play();
			
			yield return new WaitForSeconds(3);
			
			SlikaAchievement.animation.Play("fadeout");
			TekstAchievement.animation.Play("fadeout");
			
			// Cleared as the fade-out starts, not when it ends, so a queued popup may begin while
			// this one is still fading.
			prikazujem = false;
			
			if(logovan == 1) {
				Game.SendMessage("postAch",n);
			}
	}
	
	/// <summary>
	/// Makes two passes over the session flags. The first sends PosaljiAchievementNaGoogle only
	/// when startUp.LogovanNaGoogle is true, but the finishing message is sent either way. The
	/// second sends AppSPosaljiAchievement for every flagged index with no login check. Unity logs
	/// an error for each message that no component on Game receives.
	/// </summary>
	public void ProveriIPosaljiAch() {
			for (int i = 0; i < 25; i++) {
				if(boolach[i] && startUp.LogovanNaGoogle) Game.SendMessage("PosaljiAchievementNaGoogle",i);
			}
			Game.SendMessage ("ZavrsioSlanjeAchievementaNaGoogle");
			
			for(int i = 0; i < 25; i++) {
				if(boolach[i]) Game.SendMessage("AppSPosaljiAchievement",i);
			}
		}
	
	public void GetAchievements() {
	}
	
	/// <summary>
	/// Zeroes all 25 keys in index order 0 to 24. It does not change boolach, m or the ispunjen
	/// flags; those keep their values until SetVarM or Start runs again.
	/// </summary>
	void ResetAchievements(){
		PlayerPrefs.SetInt("Ach5Z",0);
		PlayerPrefs.SetInt("AchLmac",0);
		PlayerPrefs.SetInt("AchFr",0);
		PlayerPrefs.SetInt("Ach5K",0);
		PlayerPrefs.SetInt("Ach25Z",0);
		PlayerPrefs.SetInt("AchTes",0);
		PlayerPrefs.SetInt("Ach100Z",0);
		PlayerPrefs.SetInt("AchBoljiP",0);
		PlayerPrefs.SetInt("AchFrI",0);
		PlayerPrefs.SetInt("AchTop",0);
		
		PlayerPrefs.SetInt("AchYipp",0);
		PlayerPrefs.SetInt("AchBMIP",0);
		PlayerPrefs.SetInt("AchHulk",0);
		PlayerPrefs.SetInt("AchFrII",0);
		PlayerPrefs.SetInt("AchBoljaTes",0);
		PlayerPrefs.SetInt("Ach500Z",0);
		PlayerPrefs.SetInt("AchKitch",0);
		PlayerPrefs.SetInt("Ach50K",0);
		PlayerPrefs.SetInt("AchKingMali",0);
		PlayerPrefs.SetInt("AchNoScr",0);
		PlayerPrefs.SetInt("Ach1000Z",0);
		PlayerPrefs.SetInt("AchFrIII",0);
		PlayerPrefs.SetInt("AchBoljiTop",0);
		PlayerPrefs.SetInt("AchKing",0);
		PlayerPrefs.SetInt("Ach2000Z",0);
	}
	
	/// <summary>
	/// If a popup is showing, the new one waits 3.2 s, just over the 3 s display, so it starts
	/// after the current one has begun fading out. It then checks prikazujem again, so queued
	/// popups take their turns.
	/// </summary>
	IEnumerator PrikaziAchievement2(int p) {
		if(!prikazujem) {
			// StartCoroutine runs PrikaziAchievement up to its first yield at once, so prikazujem
			// is already true before any other queued popup checks it on the same frame.
			StartCoroutine(PrikaziAchievement(p));
        }
        else
        {
            yield return new WaitForSeconds(3.2f);
            // Starts a fresh coroutine instead of looping, so a popup that keeps finding the slot
            // busy retries every 3.2 s.
            StartCoroutine(PrikaziAchievement2(p));
        }
		yield return 0;
	}
	
	//Funkcije za achievamente!
	public void Ubijenih5zombija() {
		if(PlayerPrefs.GetInt("Ach5Z") == 0) {
			boolach[0] = true;
			PlayerPrefs.SetInt("Ach5Z", 1);
			StartCoroutine(PrikaziAchievement2(0));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void UzmiLmac() {
		if(PlayerPrefs.GetInt("AchLmac") == 0) {
			boolach[1] = true;
			PlayerPrefs.SetInt("AchLmac", 1);
			StartCoroutine(PrikaziAchievement2(1));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Frenzi() {
		if(PlayerPrefs.GetInt("AchFr") == 0) {
			boolach[2] = true;
			PlayerPrefs.SetInt("AchFr", 1);
			StartCoroutine(PrikaziAchievement2(2));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Skupi5Kutija() {
		if(PlayerPrefs.GetInt("Ach5K") == 0) {
			boolach[3] = true;
			PlayerPrefs.SetInt("Ach5K", 1);
			StartCoroutine(PrikaziAchievement2(3));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Ubijenih25Z() {
		if(PlayerPrefs.GetInt("Ach25Z") == 0) {
			boolach[4] = true;
			PlayerPrefs.SetInt("Ach25Z", 1);
			StartCoroutine(PrikaziAchievement2(4));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void UzmiTes() {
		if(PlayerPrefs.GetInt("AchTes") == 0) {
			boolach[5] = true;
			PlayerPrefs.SetInt("AchTes", 1);
			StartCoroutine(PrikaziAchievement2(5));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Ubijenih100Z() {
		if(PlayerPrefs.GetInt("Ach100Z") == 0) {
			boolach[6] = true;
			PlayerPrefs.SetInt("Ach100Z", 1);
			StartCoroutine(PrikaziAchievement2(6));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void BoljiPistolj() {
		if(PlayerPrefs.GetInt("AchBoljiP") == 0) {
			boolach[7] = true;
			PlayerPrefs.SetInt("AchBoljiP", 1);
			StartCoroutine(PrikaziAchievement2(7));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Frenzi1() {
		if(PlayerPrefs.GetInt("AchFrI") == 0) {
			boolach[8] = true;
			PlayerPrefs.SetInt("AchFrI", 1);
			StartCoroutine(PrikaziAchievement2(8));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void UzmiTop() {
		if(PlayerPrefs.GetInt("AchTop") == 0) {
			boolach[9] = true;
			PlayerPrefs.SetInt("AchTop", 1);
			StartCoroutine(PrikaziAchievement2(9));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Yippie() {
		if(PlayerPrefs.GetInt("AchYipp") == 0) {
			boolach[10] = true;
			PlayerPrefs.SetInt("AchYipp", 1);
			StartCoroutine(PrikaziAchievement2(10));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void BoljiMaciPuska() {
		if(PlayerPrefs.GetInt("AchBMIP") == 0) {
			boolach[11] = true;
			PlayerPrefs.SetInt("AchBMIP", 1);
			StartCoroutine(PrikaziAchievement2(11));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	/// <summary>
	/// Index 12. Like the others, it only fires while its key reads 0.
	/// </summary>
	public void UbijHulka() {
		if(PlayerPrefs.GetInt("AchHulk") == 0) {
			boolach[12] = true;
			PlayerPrefs.SetInt("AchHulk", 1);
			StartCoroutine(PrikaziAchievement2(12));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Frenzi2() {
		if(PlayerPrefs.GetInt("AchFrII") == 0) {
			boolach[13] = true;
			PlayerPrefs.SetInt("AchFrII", 1);
			StartCoroutine(PrikaziAchievement2(13));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void BoljaTes() {
		if(PlayerPrefs.GetInt("AchBoljaTes") == 0) {
			boolach[14] = true;
			PlayerPrefs.SetInt("AchBoljaTes", 1);
			StartCoroutine(PrikaziAchievement2(14));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Ubijenih500() {
		if(PlayerPrefs.GetInt("Ach500Z") == 0) {
			boolach[15] = true;
			PlayerPrefs.SetInt("Ach500Z", 1);
			StartCoroutine(PrikaziAchievement2(15));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Kitchen() {
		if(PlayerPrefs.GetInt("AchKitch") == 0) {
			boolach[16] = true;
			PlayerPrefs.SetInt("AchKitch", 1);
			StartCoroutine(PrikaziAchievement2(16));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Skupi50Kutija() {
		if(PlayerPrefs.GetInt("Ach50K") == 0) {
			boolach[17] = true;
			PlayerPrefs.SetInt("Ach50K", 1);
			StartCoroutine(PrikaziAchievement2(17));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	/// <summary>
	/// Uses the key AchKingMali at index 18; Slayer uses a separate key, AchKing, at index 23.
	/// </summary>
	public void SlayerMali() {
		if(PlayerPrefs.GetInt("AchKingMali") == 0) {
			boolach[18] = true;
			PlayerPrefs.SetInt("AchKingMali", 1);
			StartCoroutine(PrikaziAchievement2(18));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Scratch() {
		if(PlayerPrefs.GetInt("AchNoScr") == 0) {
			boolach[19] = true;
			PlayerPrefs.SetInt("AchNoScr", 1);
			StartCoroutine(PrikaziAchievement2(19));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Ubijenih1000() {
		if(PlayerPrefs.GetInt("Ach1000Z") == 0) {
			boolach[20] = true;
			PlayerPrefs.SetInt("Ach1000Z", 1);
			StartCoroutine(PrikaziAchievement2(20));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Frenzi3() {
		if(PlayerPrefs.GetInt("AchFrIII") == 0) {
			boolach[21] = true;
			PlayerPrefs.SetInt("AchFrIII", 1);
			StartCoroutine(PrikaziAchievement2(21));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void BoljiTopI() {
		if(PlayerPrefs.GetInt("AchBoljiTop") == 0) {
			boolach[22] = true;
			PlayerPrefs.SetInt("AchBoljiTop", 1);
			StartCoroutine(PrikaziAchievement2(22));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	public void Slayer() {
		if(PlayerPrefs.GetInt("AchKing") == 0) {
			boolach[23] = true;
			PlayerPrefs.SetInt("AchKing", 1);
			StartCoroutine(PrikaziAchievement2(23));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	/// <summary>
	/// The last index, 24. Once all 25 are earned, m is 28.
	/// </summary>
	public void Ubijenih2000() {
		if(PlayerPrefs.GetInt("Ach2000Z") == 0) {
			boolach[24] = true;
			PlayerPrefs.SetInt("Ach2000Z", 1);
			StartCoroutine(PrikaziAchievement2(24));
			m++;
			SkriptaZombiji.n = m;
		}
	}
	
	/// <summary>
	/// Static, so it runs without an instance. It resets m to 3 and adds one only for keys that
	/// equal exactly 1, while award methods only fire on 0, so a key holding any other value is
	/// neither awarded nor counted. Flag ispunjenK matches index K-1: KlikNaOruzje gets 2, 4, 6, 10
	/// and 18, and SkriptaZombiji gets the rest. It only sets flags to true and never clears one.
	/// For example, with only Ach5Z and AchTes saved, m is 5, and SkriptaZombiji.ispunjen1 and
	/// KlikNaOruzje.ispunjen6 are true.
	/// </summary>
	public static void SetVarM() {
		m = 3;
		if(PlayerPrefs.GetInt("Ach5Z") == 1) {
			m++;
			SkriptaZombiji.ispunjen1 = true;
		}
		if(PlayerPrefs.GetInt("AchLmac") == 1) {
			m++;
			KlikNaOruzje.ispunjen2 = true;
		}
		if(PlayerPrefs.GetInt("AchFr") == 1) {
			m++;
			SkriptaZombiji.ispunjen3 = true;
		}
		if(PlayerPrefs.GetInt("Ach5K") == 1) {
			m++;
			KlikNaOruzje.ispunjen4 = true;
		}
		if(PlayerPrefs.GetInt("Ach25Z") == 1) {
			m++;
			SkriptaZombiji.ispunjen5 = true;
		}
		if(PlayerPrefs.GetInt("AchTes") == 1) {
			m++;
			KlikNaOruzje.ispunjen6 = true;
		}
		if(PlayerPrefs.GetInt("Ach100Z") == 1) {
			m++;
			SkriptaZombiji.ispunjen7 = true;
		}
		if(PlayerPrefs.GetInt("AchBoljiP") == 1) {
			m++;
			SkriptaZombiji.ispunjen8 = true;
		}
		if(PlayerPrefs.GetInt("AchFrI") == 1) {
			m++;
			SkriptaZombiji.ispunjen9 = true;
		}
		if(PlayerPrefs.GetInt("AchTop") == 1) {
			m++;
			KlikNaOruzje.ispunjen10 = true;
		}
		if(PlayerPrefs.GetInt("AchYipp") == 1) {
			m++;
			SkriptaZombiji.ispunjen11 = true;
		}
		if(PlayerPrefs.GetInt("AchBMIP") == 1) {
			m++;
			SkriptaZombiji.ispunjen12 = true;
		}
		if(PlayerPrefs.GetInt("AchHulk") == 1) {
			m++;
			SkriptaZombiji.ispunjen13 = true;
		}
		if(PlayerPrefs.GetInt("AchFrII") == 1) {
			m++;
			SkriptaZombiji.ispunjen14 = true;
		}
		if(PlayerPrefs.GetInt("AchBoljaTes") == 1) {
			m++;
			SkriptaZombiji.ispunjen15 = true;
		}
		if(PlayerPrefs.GetInt("Ach500Z") == 1) {
			m++;
			SkriptaZombiji.ispunjen16 = true;
		}
		if(PlayerPrefs.GetInt("AchKitch") == 1) {
			m++;
			SkriptaZombiji.ispunjen17 = true;
		}
		if(PlayerPrefs.GetInt("Ach50K") == 1) {
			m++;
			KlikNaOruzje.ispunjen18 = true;
		}
		if(PlayerPrefs.GetInt("AchKingMali") == 1) {
			m++;
			SkriptaZombiji.ispunjen19 = true;
		}
		if(PlayerPrefs.GetInt("AchNoScr") == 1) {
			m++;
			SkriptaZombiji.ispunjen20 = true;
		}
		if(PlayerPrefs.GetInt("Ach1000Z") == 1) {
			m++;
			SkriptaZombiji.ispunjen21 = true;
		}
		if(PlayerPrefs.GetInt("AchFrIII") == 1) {
			m++;
			SkriptaZombiji.ispunjen22 = true;
		}
		if(PlayerPrefs.GetInt("AchBoljiTop") == 1) {
			m++;
			SkriptaZombiji.ispunjen23 = true;
		}
		if(PlayerPrefs.GetInt("AchKing") == 1) {
			m++;
			SkriptaZombiji.ispunjen24 = true;
		}
		if(PlayerPrefs.GetInt("Ach2000Z") == 1) {
			m++;
			SkriptaZombiji.ispunjen25 = true;
		}
		// Published once after all 25 checks, so SkriptaZombiji.n never sees a partial count.
		SkriptaZombiji.n = m;
		
	}
}
