/*
 * Handles one zombie's health, death and respawn, and on every kill updates kill-streak,
 * kill-count and experience tallies that are static and therefore shared by all zombies. Damage is
 * a coroutine: it subtracts health, and when health reaches zero it counts the kill, sends
 * achievement messages to the GameOver object, asks the zombieCreator's InstantiateZombie to spawn
 * more zombies at set kill counts, adds experience, plays the death animation and after two
 * seconds starts Vrati. Vrati either deactivates the zombie for good or respawns it on a random
 * side by playing the death animation backwards. Start must run first, because Damage uses the
 * GameOver and objekat references it looks up.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SkriptaZombiji : MonoBehaviour {
	
public int currenthealth;
public int maxhealth;
public int tipzombija; 	// 1 - male, 2 - srednje, 3 - nindzhe,rolleri,tajmeri, 4 - veliki, 5 - gori ludi, 6 - hulk, 7 - super
public GameObject objekat;
/// <summary>
/// Time.time deadline for the next kill to continue the current frenzy streak.
/// </summary>
static public float trisekundezafrenzi;
static public bool proverafrenzi = false;
public float vreme;
static public int brojfrenzi = 0;
static public int brojfrenzi1 = 0;
static public int brojfrenzi2 = 0;
static public int brojfrenzi3 = 0;
static public bool yippie1 = true;
static public bool yippiekiyeybool = false;
static public int brojyippie = 0;
static public int brojnoscratch = 0;
static public int brojkitchenslicer = 0;
static public bool noscratchbool = true;
static public bool kitchenslicer= true;
static public int kingslayer = 0;
static public int kingslayer1 = 0;
static public bool kingslayerbool = true;
public GameObject GameOver;
public bool umire = false;
/// <summary>
/// Each ispunjen flag latches once its achievement message has been sent, so every message goes out
/// at most once while these statics keep their values.
/// </summary>
static public bool ispunjen1 = false;
static public bool ispunjen3 = false;
static public bool ispunjen5 = false;
static public bool ispunjen7 = false;
static public bool ispunjen8 = false;
static public bool ispunjen9 = false;
static public bool ispunjen11 = false;
static public bool ispunjen12 = false;
static public bool ispunjen13 = false;
static public bool ispunjen14 = false;
static public bool ispunjen15 = false;
static public bool ispunjen16 = false;
static public bool ispunjen17 = false;
static public bool ispunjen19 = false;
static public bool ispunjen20 = false;
static public bool ispunjen21 = false;
static public bool ispunjen22 = false;
static public bool ispunjen23 = false;
static public bool ispunjen24 = false;
static public bool ispunjen25 = false;
/// <summary>
/// The counters and checks below compare n against thresholds; a counter only advances while n is
/// above its own threshold.
/// </summary>
static public int n = 0;
static public int br25 = 0;
static public int br100 = 0;
static public int br500 = 0;
static public int br1000 = 0;
static public int br2000 = 0;
/// <summary>
/// When true, the weapon unlock checks pass without the experience totals, though the n thresholds
/// still apply.
/// </summary>
static public bool cheatmode = false;
/// <summary>
/// Spawn coordinates; Vrati respawns here or at the mirrored x.
/// </summary>
public float x;
public float y;
public float z;
/// <summary>
/// Index of the child whose animation is in use: 0 for the left child, 1 for the right.
/// </summary>
public int deca;
public int cifra;
public int temp;
/// <summary>
/// Set by a damage value of 333, so the next Vrati deactivates the zombie instead of respawning it.
/// </summary>
public bool unistitrajno = false;

public virtual void  Start (){
	x = gameObject.transform.position.x; // pamtimo pocetnu poziciju
	y = gameObject.transform.position.y;
	z = gameObject.transform.position.z;
	// In Unity's legacy Animation, a higher layer overrides lower ones, so the death clips win
	// over walk and attack while they play.
	transform.GetChild(0).animation["deadlevo"].layer = 5;
	transform.GetChild(1).animation["deaddesno"].layer = 5;
	currenthealth = maxhealth;
	// GameObject.Find returns null if no active object has that name; Damage would then fail on
	// SendMessage or GetComponent.
	objekat = GameObject.Find("zombieCreator");
	GameOver = GameObject.Find("GameOver");
}

/// <summary>
/// Started by Damage two seconds after death.
/// </summary>
public virtual IEnumerator  Vrati (){
	if (unistitrajno == true){
		Debug.Log ("unistava trajno");
		gameObject.SetActive(false);
	}
	else{
		// ovde biramo da se vrati nakon smrti levo ili desno.
		int p = Random.Range (1,3);
		// Random.Range with int arguments excludes the maximum, so p is 1 or 2: p = 1 restores the
		// original x and uses child 0, p = 2 mirrors x and uses child 1.
		if (p < 2){
			this.gameObject.transform.position = new Vector3(x,y,z); // postavlja mu se na pocetnu poziciju
			deca = 0;
		}
		else {
			this.gameObject.transform.position = new Vector3(-x,y,z); // postavlja mu se na pocetnu poziciju
			deca = 1;
		}
		//0=levo, 1=desno - u zavisnosti od toga kog decu aktiviramo. 
		transform.GetChild(0).animation["deadlevo"].speed = -1f; // ovde mu brzina negativna treba da bi igrao
		transform.GetChild(1).animation["deaddesno"].speed = -1f; // unazad tj. da bi se vratio na zivot
		transform.GetChild(0).animation.Play("deadlevo"); // pustamo animaciju
		transform.GetChild(1).animation.Play("deaddesno");
		transform.GetChild(0).animation.Play("deadlevo");
		transform.GetChild(1).animation.Play("deaddesno");
		// Gives the reversed death clip time to play before the zombie is live again.
		yield return new WaitForSeconds(1.5f);
		currenthealth = maxhealth; // vraca se health
		// Only the child matching the chosen side plays the attack.
		transform.GetChild(deca).animation.Play ("attack"); // pustamo animaciju
		transform.GetChild(0).animation["deadlevo"].speed = 1f; // vracamo brzinu redovnu medjutim, sada moze ista animacija da se pusti, jer ce se okrenuti 
		transform.GetChild(1).animation["deaddesno"].speed = 1f; // preko pozicija...
		// Health, tag and umire are all restored only after the wait, so the zombie stays dead
		// during the revival.
		gameObject.tag = "zombi"; // tagom stavimo da se vidi da je ziv
		umire = false;
	}
}

/// <summary>
/// As an iterator, this does nothing unless it is run through StartCoroutine.
/// </summary>
public virtual IEnumerator  Damage (int damage){
	// A damage of 333 both marks the zombie for permanent removal and is subtracted like any other
	// damage.
	if (damage == 333) unistitrajno = true;
	currenthealth -= damage;
	// The side is taken from the stored spawn x, not from where Vrati last placed the zombie.
	if (x <= 0f) deca = 1;
	else deca = 0;
	if (currenthealth <= 0)	// proverava se njegov health 
	{	
		gameObject.tag = "a"; // menjamo tag da se videlo da je mrtav
		// The post-increment leaves the old count in broj, and broj++ brings it up to the new
		// total; for example, going from 4 to 5 dead gives broj = 5.
		int broj = InstantiateZombie.brojmrtvih++;
		umire = true;
		broj++;
		// The first kill ever opens the window and counts as one kill in the streak.
		if (proverafrenzi == false){ // frenzi ubio 10 u 2 sekunde
			trisekundezafrenzi = Time.time + 1.8f;
			proverafrenzi = true;
			brojfrenzi = brojfrenzi + 1;
		}
		else {
			// If the 1.8 s window has lapsed, the streak and the tiered counters start again, and
			// this kill opens a new window as the first of the new streak.
			if (trisekundezafrenzi < Time.time){
				trisekundezafrenzi = Time.time + 1.8f;
				brojfrenzi = 1;
				brojfrenzi1 = brojfrenzi2 = brojfrenzi3 = 0;
			}
			else{
				// Each kill in time pushes the deadline 1.8 s past itself, so a streak lasts as
				// long as no gap between consecutive kills exceeds 1.8 s, however long the whole
				// streak runs.
				trisekundezafrenzi = Time.time + 1.8f;
				brojfrenzi = brojfrenzi + 1;
				// success za frenzi 1
				if(ispunjen22 == false){
					// The tiered streak counters count the in-window kills of one unbroken streak.
					if (n > 21){	// frenzi 3 - 100 u 2 sekunde
						brojfrenzi3 = brojfrenzi3 + 1;
						if (brojfrenzi3 > 99){
							GameOver.SendMessage("Frenzi3");
							SkriptaZombiji.ispunjen22 = true;
						}
					}
				}
				if(ispunjen14 == false){
					if (n > 13){		// frenzi 2 - 80 u 2 sekunde
						brojfrenzi2 = brojfrenzi2 + 1;
						if (brojfrenzi2 > 79){
							GameOver.SendMessage("Frenzi2");
							SkriptaZombiji.ispunjen14 = true;
						}
					}
				}
				if (ispunjen9 == false){		// frenzi 1 - 50 u 2 sekunde
					if (n > 8){
						brojfrenzi1 = brojfrenzi1 + 1;
						// The kill that opens a streak never reaches this branch, so Frenzi1 fires
						// on the 50th kill after the opening kill, that is, the 51st kill in the
						// streak, provided n stayed above 8.
						if (brojfrenzi1 > 49){
							GameOver.SendMessage("Frenzi1");
							SkriptaZombiji.ispunjen9 = true;
						}
					}
				}
				if (ispunjen3 == false){
					// brojfrenzi counts the opening kill too, so the 10th kill in a streak sends
					// Frenzi.
					if (brojfrenzi > 9){
						GameOver.SendMessage ("Frenzi");
						SkriptaZombiji.ispunjen3 = true;
					}
				}
			}
		}
		// Counts only while yippiekiyeybool and yippie1 are both true; the 50th counted kill
		// clears both and latches ispunjen11.
		if (yippiekiyeybool == true){ // yippie ki-yey - 50 zombija u levelu 5
			if (ispunjen11 == false){
				if (yippie1 == true){
					if (n > 10){
						brojyippie = brojyippie + 1;
						if (brojyippie > 49){
							GameOver.SendMessage("Yippie");
							SkriptaZombiji.yippiekiyeybool = false;
							SkriptaZombiji.yippie1 = false;
							SkriptaZombiji.ispunjen11 = true;
						}
					}
				}
			}
		}
		if (noscratchbool == true){ // 100 zombija - a few too close
			if (ispunjen20 == false){
				if (n > 19){
					brojnoscratch = brojnoscratch + 1;
					if (brojnoscratch > 99){
						GameOver.SendMessage("Scratch");
						SkriptaZombiji.noscratchbool = false;
						SkriptaZombiji.ispunjen20 = true;
					}
				}
			}
		}
		if (kitchenslicer == true){ // 100 zombija
			if (ispunjen17 == false){
				if (n > 16){
					brojkitchenslicer = brojkitchenslicer + 1;
					if (brojkitchenslicer > 99){
						GameOver.SendMessage("Kitchen");
						SkriptaZombiji.kitchenslicer = false; 
						SkriptaZombiji.ispunjen17 = true;
					}
				}
			}
		}		
		// These lifetime counters only advance while n is above their threshold, so kills made
		// earlier do not count; br25 > 24 fires on the 25th counted kill.
		if (ispunjen5 == false){
			if (n > 4){
				br25 = br25 + 1;
				if (br25 > 24){
					GameOver.SendMessage("Ubijenih25Z");
					SkriptaZombiji.ispunjen5 = true;
				}
			}
		}
		if (ispunjen7 == false){
			if (n > 6){
				br100 = br100 + 1;
				if (br100 > 99){
					GameOver.SendMessage("Ubijenih100Z");
					SkriptaZombiji.ispunjen7 = true;
				}
			}
		}		
		if (ispunjen16 == false){
			if (n > 15){
				br500 = br500 + 1;
				if (br500 > 499){
					GameOver.SendMessage("Ubijenih500");
					SkriptaZombiji.ispunjen16 = true;
				}
			}
		}		
		if (ispunjen21 == false){
			if (n > 20){
				br1000 = br1000 + 1;
				if (br1000 > 999){
					GameOver.SendMessage("Ubijenih1000");
					SkriptaZombiji.ispunjen21 = true;
				}
			}
		}
		if (ispunjen25 == false){
			if (n > 24){
				br2000 = br2000 + 1;
				if (br2000 > 1999){
					GameOver.SendMessage("Ubijenih2000");
					SkriptaZombiji.ispunjen25 = true;
				}
			}
		}
		// Spawn steps depend on the running kill total; exact-match steps fire once, and the
		// modulo steps repeat.
		if (broj == 5){
			if (SkriptaZombiji.ispunjen1 == false){
				GameOver.SendMessage ("Ubijenih5zombija");
				SkriptaZombiji.ispunjen1 = true;
			}
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).Instanciraj5Zombija(); // povecava broj mogucih zombija sa pocetnih 5 na 7
		}
		if (broj == 10) ((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).Instanciraj7Zombija(); // povecava limit od 7 na 10 (broj dozvoljenih zombija)
		if (broj == 20) {
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombija(); // povecava broj zombija od 10 na 12
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombija(); // povecava broj zombija od 12 na 14
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaA(); // alpha zombie
		}
		if (broj == 50) {
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaB(); // Beta zombie 
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaA(); // alpha zombie
		}
		if (broj == 100){
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombija(); // povecava broj zombija od 14 na 16
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombija(); // povecava broj zombija od 16 na 18
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaB(); // Beta zombie	
		}
		if (broj == 150) ((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombija(); // povecava broj zombija od 18 na 20
		// The modulo tests overlap. At 1500 kills, for example, this line, the delta test (1500 %
		// 1000 = 500) and the % 1500 test all fire. At 3000, this line, the % 1000 block (3000 %
		// 2000 = 1000) and the % 1500 test fire.
		if (broj % 250 == 0) ((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombija(); // povecava broj zombija od 20 na 22 (250, 500, 750...)
		if (broj == 350) {
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombija(); // povecava broj zombija od 22 na 24
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaC(); // gamma zombi
		}
		if (broj % 500 == 0 && broj % 1000 != 0) ((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaD(); // delta zombi
		if (broj % 1000 == 0 && broj % 2000 != 0) {
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombija(); // povecava broj zombija od 24 na 26
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaA(); // alpha zombi
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaC(); // gamma zombi
		}
		if (broj % 1500 == 0) ((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaB(); // beta zombi
		if (broj % 2000 == 0) {	
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombija(); // povecava broj zombija od 26 na 28
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaA(); // alpha zombi
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaB(); // beta zombi
			((InstantiateZombie)objekat.GetComponent(typeof(InstantiateZombie))).InstancirajZombijaD(); // delta zombi
		}
		// Experience per kill by type: under 4 gives 1, 4 gives 2, 5 gives 3, 6 gives 5 and 7
		// gives 10. Any other value adds nothing and leaves cifra unchanged. totalxp1 to totalxp4
		// only grow while n is above 7, 11, 14 and 22, matching the unlock checks below.
		if (tipzombija < 4)
		{	// dodavanje iskustva
			cifra = 1;
			InstantiateZombie.experience = InstantiateZombie.experience + 1;
			InstantiateZombie.totalxp = InstantiateZombie.totalxp + 1;
			if (n > 7) InstantiateZombie.totalxp1 = InstantiateZombie.totalxp1 + 1;
			if (n > 11) InstantiateZombie.totalxp2 = InstantiateZombie.totalxp2 + 1;
			if (n > 14) InstantiateZombie.totalxp3 = InstantiateZombie.totalxp3 + 1;
			if (n > 22) InstantiateZombie.totalxp4 = InstantiateZombie.totalxp4 + 1;
			} 	
		else if (tipzombija == 4)
		{
			cifra = 2;
			InstantiateZombie.experience = InstantiateZombie.experience + 2;
			InstantiateZombie.totalxp = InstantiateZombie.totalxp + 2;
			if (n > 7) InstantiateZombie.totalxp1 = InstantiateZombie.totalxp1 + 2;
			if (n > 11) InstantiateZombie.totalxp2 = InstantiateZombie.totalxp2 + 2;
			if (n > 14) InstantiateZombie.totalxp3 = InstantiateZombie.totalxp3 + 2;
			if (n > 22) InstantiateZombie.totalxp4 = InstantiateZombie.totalxp4 + 2;
		}
		else if (tipzombija == 5)
		{
			cifra = 3;
			InstantiateZombie.experience = InstantiateZombie.experience + 3;
			InstantiateZombie.totalxp = InstantiateZombie.totalxp + 3;
			if (n > 7) InstantiateZombie.totalxp1 = InstantiateZombie.totalxp1 + 3;
			if (n > 11) InstantiateZombie.totalxp2 = InstantiateZombie.totalxp2 + 3;
			if (n > 14) InstantiateZombie.totalxp3 = InstantiateZombie.totalxp3 + 3;
			if (n > 22) InstantiateZombie.totalxp4 = InstantiateZombie.totalxp4 + 3;
		}
		else if (tipzombija == 6)
		{
			cifra = 5;
			if (ispunjen13 == false){
				// Sent on the first type-6 kill made while n is above 12.
				if (n > 12){
					GameOver.SendMessage("UbijHulka");
					SkriptaZombiji.ispunjen13 = true;
				}
			}
			InstantiateZombie.experience = InstantiateZombie.experience + 5;
			InstantiateZombie.totalxp = InstantiateZombie.totalxp + 5;
			if (n > 7) InstantiateZombie.totalxp1 = InstantiateZombie.totalxp1 + 5;
			if (n > 11) InstantiateZombie.totalxp2 = InstantiateZombie.totalxp2 + 5;
			if (n > 14) InstantiateZombie.totalxp3 = InstantiateZombie.totalxp3 + 5;
			if (n > 22) InstantiateZombie.totalxp4 = InstantiateZombie.totalxp4 + 5;
		}
		else if (tipzombija == 7)
		{
			// kingslayer > 1 fires on the second counted type-7 kill and kingslayer1 > 9 on the
			// tenth; reaching the tenth also clears kingslayerbool, which stops both counters.
			cifra = 10;
			if (kingslayerbool == true){
				if (ispunjen19 == false){
					if (n > 18){
						kingslayer = kingslayer + 1;
						if (kingslayer > 1){
							GameOver.SendMessage("SlayerMali");
							SkriptaZombiji.ispunjen19 = true;
						}
					}
				}
				if (ispunjen24 == false){
					if (n > 23){
						kingslayer1 = kingslayer1 + 1;
						if (kingslayer1 > 9){
							GameOver.SendMessage("Slayer");
							SkriptaZombiji.ispunjen24 = true;
							SkriptaZombiji.kingslayerbool = false;
						}
					}
				}
			}
			InstantiateZombie.experience = InstantiateZombie.experience + 10;
			InstantiateZombie.totalxp = InstantiateZombie.totalxp + 10;
			if (n > 7) InstantiateZombie.totalxp1 = InstantiateZombie.totalxp1 + 10;
			if (n > 11) InstantiateZombie.totalxp2 = InstantiateZombie.totalxp2 + 10;
			if (n > 14) InstantiateZombie.totalxp3 = InstantiateZombie.totalxp3 + 10;
			if (n > 22) InstantiateZombie.totalxp4 = InstantiateZombie.totalxp4 + 10;
		}
		// Unlocks need the totals to reach 1000, 3000, 8000 or 25000. They are checked after this
		// kill's experience is added, so the kill that crosses the line sends the message.
		if (ispunjen8 == false){
			if (n > 7)
				if (InstantiateZombie.totalxp1 > 999 || SkriptaZombiji.cheatmode == true) {
					GameOver.SendMessage("BoljiPistolj");
					SkriptaZombiji.ispunjen8 = true;
				}
		}		
		if (ispunjen12 == false){
			if (n > 11)
				if (InstantiateZombie.totalxp2 > 2999 || SkriptaZombiji.cheatmode == true) {
					GameOver.SendMessage("BoljiMaciPuska");
					SkriptaZombiji.ispunjen12 = true;
				}
		}		
		if (ispunjen15 == false){
			if (n > 14)
				if (InstantiateZombie.totalxp3 > 7999 || SkriptaZombiji.cheatmode == true) {
					GameOver.SendMessage("BoljaTes");
					SkriptaZombiji.ispunjen15 = true;
				}
		}
		if (ispunjen23 == false){
			if (n > 22)
				if (InstantiateZombie.totalxp4 > 24999 || SkriptaZombiji.cheatmode == true) {
					GameOver.SendMessage("BoljiTopI");
					SkriptaZombiji.ispunjen23 = true;
				}
		}		
		// Read before the animations change.
		Vector3 pozicija = gameObject.transform.GetChild(deca).position;  // cuvamo njegovu poziciju za ispucavanje
		// Walk and attack are stopped on both children so that only the death clip remains.
		transform.GetChild(0).animation.Stop("walk"); // prekidamo sve animacije koje rade
		transform.GetChild(1).animation.Stop("walk");
		transform.GetChild(0).animation.Stop ("attack");
		transform.GetChild(1).animation.Stop("attack");
		transform.GetChild(0).animation.Play ("deadlevo"); // pustamo animaciju odgovarajucu
		transform.GetChild(1).animation.Play("deaddesno");
		// StartCoroutine runs Vrati as a separate coroutine, so Damage ends here while the respawn
		// continues.
		yield return new WaitForSeconds(2); // cekamo dve sekunde
		StartCoroutine( Vrati()); 
	}
}
		
public virtual void  Main (){}
}
