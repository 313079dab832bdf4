/*
 * Runs the achievements screen. On Start it loads 25 saved achievement flags from PlayerPrefs and
 * fills up to three display slots with the first achievements not yet earned, each with its
 * description and texture. Input arrives two ways: through the HomeXClick and PlayClick handlers,
 * or through Update, which raycasts from kamera on mouse press and release. A press only darkens
 * the hit button; the release performs the action. Every way out sends PromeniStanje, with 1 or 5,
 * to the object named "MOGAGlavni" and then deactivates this screen.
 */
using UnityEngine;

public class AchievementsEkranSkripta : MonoBehaviour {


	/// <summary>
	/// Sends PromeniStanje with 1 to "MOGAGlavni", then hides this screen. GameObject.Find returns
	/// only active objects, so "MOGAGlavni" must be active at this point.
	/// </summary>
	void HomeXClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 1);
		gameObject.SetActive(false);
	}
	/// <summary>
	/// Does the same steps as a release on DugmePlayFromAch in Update, plus the click sound. It
	/// sets "videojemissions" to 1, calls PlayFromAchievements on Game, swaps the menu holder for
	/// the create-username holder, sends PromeniStanje 5 and deactivates this screen.
	/// </summary>
	void PlayClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		PlayerPrefs.SetInt("videojemissions", 1);
		Game .SendMessage("PlayFromAchievements");
		HolderMeni.SetActive(false);
		HolderCreateUsername.SetActive(true);
		
		
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 5);
		gameObject.SetActive(false);
	}
	
	
	
	/// <summary>
	/// opis, opisispod and kutije are indexed by display slot, 0 to 2. teksture is indexed by
	/// achievement number, 0 to 24, so it must follow the same order as tekstOpis.
	/// </summary>
	public TextMesh[] opis;
	public TextMesh[] opisispod;
	public GameObject[] kutije;
	public Texture[] teksture;
	
	/// <summary>
	/// Parallel arrays of 25 entries. Index i holds the description (tekstOpis) and the saved flag
	/// (achi) of the same achievement.
	/// </summary>
	string[]tekstOpis;
	int[]achi;
	
	// Use this for initialization
	void Start () {

		// Must be allocated before ProveriA, which writes every entry.
		achi= new int[25];
	

		

		
		// The order of these entries must match the order of the PlayerPrefs keys read in
		// ProveriA.
		tekstOpis= new string[25];
		tekstOpis[0]="Kill 5 zombies";
		tekstOpis[1]="Collect laser sword";
		tekstOpis[2]="10 zombies combo";
		tekstOpis[3]="Collect 5 boxes";
		tekstOpis[4]="Kill 25 zombies";
		tekstOpis[5]="Collect chainsaw";
		tekstOpis[6]="Kill 100 zombies";
		tekstOpis[7]="Upgrade handgun - 1000 more total xp";
		tekstOpis[8]="50 zombie combo";
		tekstOpis[9]="Collect laser cannon";
		tekstOpis[10]="50 near death kills \n- having less than 30 health";
		tekstOpis[11]="Upgrade rifle and laser sword \n- 3000 more total xp";
		tekstOpis[12]="Kill Hulk";
		tekstOpis[13]="100 zombie combo";
		tekstOpis[14]="Upgrade chainsaw - 8000 more total xp";
		tekstOpis[15]="Kill 500 zombies";
		tekstOpis[16]="Kill 100 zombies with starting weapon";
		tekstOpis[17]="Collect 50 boxes";
		tekstOpis[18]="Kill two kings";
		tekstOpis[19]="Kill 100 zombies - with full health";
		tekstOpis[20]="Kill 1000 zombies";
		tekstOpis[21]="200 zombies combo";
		tekstOpis[22]="Upgrade laser cannon \n- 25000 more total xp";
		tekstOpis[23]="Kill 10 kings";
		tekstOpis[24]="Kill 2000 zombies";
		
		
		
		// Runs once per Start, so the slots show the flags as they were saved when the screen
		// started.
		ProveriA();

	}


	
	// Update is called once per frame
	void Update () {
		// On press, the button hit by the ray only switches on its darkened overlay and plays the
		// click when sound is on. Nothing else happens until release.
		if(Input.GetMouseButtonDown(0))
		{
			
			Ray ray = kamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform==DugmePlayFromAch.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					TamnoDugmePlay.SetActive(true);
					
				}
				else if(hit.transform==DugmeBackToMenu.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					TamnoDugmeHome.SetActive(true);
					
				}
			}
		}
		
		if(Input.touchCount==0)
		{
		}
		
		// Darkened overlays are cleared on every release, even one that hits nothing, so a press
		// dragged off a button does not leave it dark. A release on Iksic acts like the back
		// button.
		if(Input.GetMouseButtonUp(0))
		{
			DeaktivirajTamne();
			
			Ray ray = kamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform==DugmePlayFromAch.transform)
				{
					PlayerPrefs.SetInt("videojemissions", 1);
					Game .SendMessage("PlayFromAchievements");
					HolderMeni.SetActive(false);
					HolderCreateUsername.SetActive(true);
					
					
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 5);
					gameObject.SetActive(false);
					

				}
				else if(hit.transform==DugmeBackToMenu.transform)
				{
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 1);
					gameObject.SetActive(false);
				}
				
				else if(hit.transform==Iksic.transform)
				{
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 1);
					gameObject.SetActive(false);
				}
			}
		}
		
		
		// Escape leaves to the menu like the back button, and also clears the overlays and plays
		// the click.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 1);
			DeaktivirajTamne();
			if(Kontroler.soundon)
			{
				Dugmence.Play();
			}
			gameObject.SetActive(false);	
		}
		

	}
	
	
	public Camera kamera;
	public GameObject HolderMeni;
	public GameObject HolderCreateUsername;
	
	public GameObject DugmePlayFromAch;
	public GameObject TamnoDugmePlay;
	public GameObject DugmeBackToMenu;
	public GameObject TamnoDugmeHome;
	public GameObject Iksic;
	public AudioSource Dugmence;
	public GameObject Game;
	
	
	void DeaktivirajTamne()
	{
		TamnoDugmeHome.SetActive(false);
		TamnoDugmePlay.SetActive(false);
	}
	
	
	/// <summary>
	/// Each flag is read with a default of 0, so a key that was never saved counts as not earned.
	/// Example: if only flags 0, 1 and 3 are non-zero, the loop below picks indices 2, 4 and 5 for
	/// the three slots.
	/// </summary>
	void ProveriA()
	{
		
		achi[0]= PlayerPrefs .GetInt("Ach5Z",0);
		achi[1]=PlayerPrefs .GetInt("AchLmac", 0);
		achi[2]=PlayerPrefs .GetInt("AchFr", 0);
		
		
		
		achi[3]=PlayerPrefs .GetInt("Ach5K", 0);
		achi[4]=PlayerPrefs .GetInt("Ach25Z",0);
		achi[5]=PlayerPrefs .GetInt("AchTes",0);
		
		
		achi[6]=PlayerPrefs .GetInt("Ach100Z",0);
		achi[7]=PlayerPrefs .GetInt("AchBoljiP", 0);
		achi[8]=PlayerPrefs.GetInt("AchFrI",0);
		
		
		
		achi[9]=PlayerPrefs.GetInt("AchTop", 0);
		achi[10]=PlayerPrefs .GetInt("AchYipp",0);
		achi[11]=PlayerPrefs.GetInt("AchBMIP", 0);
		
		achi[12]=PlayerPrefs.GetInt("AchHulk", 0);
		
		achi[13]=PlayerPrefs.GetInt("AchFrII",0);
		achi[14]=PlayerPrefs.GetInt("AchBoljaTes",0);
		
		
		
		
		achi[15]=PlayerPrefs.GetInt("Ach500Z", 0);
		
		
		achi[16]=PlayerPrefs.GetInt("AchKitch", 0);
		
		achi[17]=PlayerPrefs .GetInt("Ach50K",0);
		
		achi[18]=PlayerPrefs .GetInt("AchKingMali", 0);
		
		achi[19]=PlayerPrefs.GetInt("AchNoScr", 0);

		achi[20]=PlayerPrefs.GetInt("Ach1000Z", 0);
		achi[21]=PlayerPrefs .GetInt("AchFrIII", 0);
		
		achi[22]=PlayerPrefs .GetInt("AchBoljiTop",0);
		
		achi[23]=PlayerPrefs .GetInt("AchKing", 0);
	
		achi[24]=PlayerPrefs .GetInt("Ach2000Z", 0);
		
		
		int temp=0;
		int[]nasumice=new int[3];
		
		// Picks the first three indices whose flag is still 0. If fewer than three remain, temp
		// counts those found and the slots past it are left as they are.
		for(int i=0; i<achi.Length; i++)
		{
			if(temp<3 && achi[i]==0)
			{
				nasumice[temp]=i;
				temp++;
			}
			else{}
		}
		
		// Only filled slots are updated. If all 25 flags are non-zero, temp is 0 and all three
		// slots keep their current text and textures.
		for(int k=0; k<temp; k++)
		{
			// Descriptions longer than 38 characters move their text and the copy under it up by
			// 0.12. For example, index 10 (49 characters with its line break) is raised, while
			// index 0 ("Kill 5 zombies", 14 characters) stays in place.
			if(tekstOpis[nasumice[k]].Length>38)
			{
				opis[k].transform.position=new Vector3(opis[k].transform.position.x, opis[k].transform.position.y+0.12f, opis[k].transform.position.z);
			
				
				opisispod[k].transform.position=new Vector3(opisispod[k].transform.position.x, opisispod[k].transform.position.y+0.12f, opisispod[k].transform.position.z);
			}
			
			
			
			
			opis[k].text=tekstOpis[nasumice[k]];
			// opisispod always receives the same string as opis in its slot.
			opisispod[k].text=opis[k].text;
			// The texture is chosen by achievement number, not by slot, so teksture needs an entry
			// for every index that can be picked.
			kutije[k].renderer.material.mainTexture=teksture[nasumice[k]];
		}
	
	
	}
	
	
	
}
