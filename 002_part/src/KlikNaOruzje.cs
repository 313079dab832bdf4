/*
 * Picks up a weapon or health item. When MogaDrugaScena.moga is false, a touch whose ray hits this
 * object triggers the pickup; otherwise the player coming within 1 unit on X triggers it. Each
 * pickup advances static achievement counters and flags, which all items share, and sends the
 * matching message to the GameOver object. The item then either heals the player or passes a
 * weapon code to the controller's PromeniOruzje, and deactivates itself. Deactivating stops
 * Update, so each item is picked up only once.
 */
using UnityEngine;
using System.Collections.Generic;

public class KlikNaOruzje : MonoBehaviour {
	private GameObject kontroler; //sve ide ovde
	private GameObject igrac;
	public GameObject gameover;
	public GameObject pucajdugme;
	public static bool ispunjen4;	//5 kutija
	public static bool ispunjen6;	//uzmi tes
	public static bool ispunjen10;	//top
	public static bool ispunjen18;	//50 kutija
	/// <summary>
	/// Counts only pickups made after Achievements.m exceeds 3. The == 5 test below fires once,
	/// guarded by ispunjen4.
	/// </summary>
	public static int g;		//brojac za ispunjen4
	public static int r;		//brojac za ispunjen18
	public static bool ispunjen2 = false; //laser mac
	
	private static Dictionary<string, int> ao;
	
	void Start(){
		igrac = GameObject.Find("igrac");
		kontroler = GameObject.Find("sve ide ovde");
		gameover= GameObject.Find("GameOver");
	}

	void Update () {
		if(!MogaDrugaScena.moga){
			for (int i = 0; i < Input.touchCount; ++i) {
        		RaycastHit hit;
        		Ray raycast = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
        		if (Physics.Raycast(raycast, out hit)){
            		// Only a ray that hits this item's own transform counts, so with several items
            		// on screen each one reacts only to its own touch.
            		if (hit.transform == transform){
                		UzimanjeOruzja();
                	}
        		}
    		}
		}
		else{
			float razlikaU_X;
			razlikaU_X= Mathf.Abs(igrac.transform.position.x - gameObject.transform.position.x);
			// Only X is compared. For example, player x 3.2 and item x 4.0 give 0.8 < 1, so the
			// item is picked up whatever the Y distance.
			if(razlikaU_X<1.0f){
				UzimanjeOruzja();
			}
		}
	}
	
	void UzimanjeOruzja(){
		//IMPLEMENTIRANJE ACHIEVEMENTOVA
		if(Achievements.m>3){		//achievementi
			g++;
		}
		if(!ispunjen4 && g==5){
			gameover.SendMessage("Skupi5Kutija");
			ispunjen4=true;
		}
		
		if(Achievements.m>17){	//achievement
			r++;
		}
		// Exact equality works because r grows by one per pickup. The flag keeps the message from
		// being sent again.
		if(!ispunjen18 && r==50){
			gameover.SendMessage("Skupi50Kutija");
			ispunjen18=true;
		}
		
		int broj1 = 0;
		// Scene objects made by Instantiate carry the "(Clone)" suffix. Any other name falls to 0,
		// which is still passed to PromeniOruzje below.
		switch(gameObject.name){
		case"WeaponAK47(Clone)":
			broj1=3;
			break;
		case"WeaponGun(Clone)":
			broj1=1;
			break;
		case"WeaponLSword(Clone)":
			broj1=2;
			if(!ispunjen2){
				gameover.SendMessage("UzmiLmac");
				ispunjen2=true;	
			}
			break;
		case"WeaponTestera(Clone)":
			broj1=4;
			if(!ispunjen6 && Achievements.m>5){
				gameover.SendMessage("UzmiTes");
				ispunjen6=true;
			}
			break;
		case"WeaponTop(Clone)":
			broj1=5;
			if(!ispunjen10 && Achievements.m > 9){
				gameover.SendMessage("UzmiTop");
				ispunjen10=true;	
			}
			break;
		case"Health(Clone)":
			broj1=7;
			break;
		default:
			broj1=0;
			break;
		}

	    // Code 7 marks health, so it heals instead of changing weapon.
	    if(broj1==7){
			igrac.GetComponent<SkriptaZaStevuHealthItd>().Heal();
			gameObject.SetActive(false);
		}
	    else{
			kontroler.GetComponent<glavna_skripta>().PromeniOruzje(broj1);
			SkriptaZombiji.kitchenslicer=false;
			gameObject.SetActive(false);
		}
	}	
}
