/*
 * Runs the main menu screen by raycasting mouse input from kamera against the menu button
 * colliders. While a button is held its matching Tamno object is shown, and a release over that
 * same button either opens a holder panel or sends a message to Game, MOGAGlavni or
 * StartUpGameObject. Start places the two button columns to suit the screen's aspect ratio. The
 * private stanje field makes successive Escape presses alternately lower and raise the dialog
 * collider.
 */
using UnityEngine;

public class MeniEkranSkripta : MonoBehaviour {

	public GameObject DugmeNewGame;
	public GameObject DugmeMoreApps;
	public GameObject DugmeLeaderboard;
	public GameObject DugmeAchievements;
	public GameObject DugmeSettings;
	public GameObject DugmeRemoveAds;
	
	public GameObject TamnoDugmeNew;
	public GameObject TamnoDugmeMoreApps;
	public GameObject TamnoDugmeLeaderboard;
	public GameObject TamnoAchievements;
	public GameObject TamnoDugmeSettings;
	public GameObject TamnoDugmeRemoveads;
	
	public GameObject HolderAchievements;
	public GameObject HolderGetUsername;
	public GameObject HolderSettings;

	public AudioSource Dugmence;
	public GameObject Game;
	public GameObject KolajderZaDijalog;
	
	public Camera kamera;
	
	public GameObject KontrolerGO;
	/// <summary>
	/// Starts at 0. At 0 the next accepted Escape lowers the dialog, and at 1 it raises it.
	/// </summary>
	private int stanje;
	
	public Transform DugmiciLevo;
	public Transform DugmiciDesno;
	

	
	
	
	/// <summary>
	/// GameObject.Find returns null when no active object has this name, and SendMessage on that
	/// null then throws.
	/// </summary>
	void Start () {
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",1);
		PostaviDugmice();
		Game.SendMessage("FlurryUcitanPocetniEkran");
	}
	
	
	/// <summary>
	/// This has the same effect as releasing over DugmeNewGame in Update, except that it sends no
	/// PromeniStanje message to MOGAGlavni.
	/// </summary>
	void PlayClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		Game.SendMessage("DugmeNewGame");
		HolderGetUsername.SetActive(true);
		gameObject.SetActive(false);

		

	}
	void RemoveClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		Game.SendMessage("KlikSkloniReklame");
        GameObject.Find("StartUpGameObject").SendMessage("SkloniReklame");
	}
	void TopPlayersClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		Game.SendMessage("Leaderboard");

	}
	void MissionsClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		Game.SendMessage("DugmeAchievements");
		HolderAchievements.SetActive(true);
		
	}
	void SettingsClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		HolderSettings.SetActive(true);
	}
	void MoreAppsClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		Game.SendMessage("MoreApps");
	}
	
	
	// Update is called once per frame
	void Update () {
		
		// The press phase only plays the click and shows a Tamno object, and the action waits for
		// release. The else-if chain stops at the first transform that equals the hit, so one
		// press highlights at most one button.
		if (Input.GetMouseButtonDown(0)) 
		{
			Ray ray=kamera.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			
			
			if(Physics.Raycast(ray,out hit))
			{
				
				if(hit.transform==DugmeNewGame.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					TamnoDugmeNew.SetActive(true);
					
					
				}
				else if(hit.transform==DugmeAchievements.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					
					TamnoAchievements.SetActive(true);
				}
				else if(hit.transform==DugmeLeaderboard.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					
					TamnoDugmeLeaderboard.SetActive(true);
				}
				else if(hit.transform==DugmeMoreApps.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					
					TamnoDugmeMoreApps.SetActive(true);
				}
				else if(hit.transform==DugmeSettings.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					
					TamnoDugmeSettings.SetActive(true);
				}
				else if(hit.transform==DugmeRemoveAds.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					
					TamnoDugmeRemoveads.SetActive(true);
				}
                else if (hit.transform == KolajderZaDijalog.transform)
                {
                    // Tapping the dialog collider lowers the dialog, so the next Escape raises it.
                    SpustiDijalog(string.Empty);
                    stanje=1;
                }
				
				

			}
			
		}
		
		
		// Every Tamno object is hidden first, and then a fresh raycast picks the action. A press
		// that slides off its button before release therefore only clears the highlight.
		if(Input.GetMouseButtonUp(0))
		{
			DeaktivirajTamne();
			
			TamnoDugmeNew.SetActive(false);
			TamnoAchievements.SetActive(false);
			
			
			Ray ray=kamera.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			
			
			if(Physics.Raycast(ray,out hit))
			{
				
			
				if(hit.transform==DugmeNewGame.transform)
				{
					Debug.Log("salje poruku DugmeNewGame");
					Game.SendMessage("DugmeNewGame");	
					HolderGetUsername.SetActive(true);	
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",5);
					// Deactivating this object stops its Update, so no further menu input is read
					// until something reactivates it.
					gameObject.SetActive(false);
					
				
					
				}
				else if(hit.transform==DugmeAchievements.transform)
				{
					Game.SendMessage("DugmeAchievements");	
					HolderAchievements.SetActive(true);
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",2);
					
				
				}
				else if(hit.transform==DugmeLeaderboard.transform)
				{
					Game.SendMessage("Leaderboard");	
					
					
				}	
				else if(hit.transform==DugmeMoreApps.transform)
				{
					Game.SendMessage("MoreApps");	
					
					
				}
				else if(hit.transform==DugmeSettings.transform)
				{
					HolderSettings.SetActive(true);
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",3);
										
				}
				else if(hit.transform==DugmeRemoveAds.transform)
				{
					Game.SendMessage("KlikSkloniReklame");
                    GameObject.Find("StartUpGameObject").SendMessage("SkloniReklame");
				}
				
				
				
				
				
			}
			
			
		}
		
		// Escape is ignored while the settings or achievements holder is open. Each accepted press
		// sends ObustaviReklame and then flips stanje: 0 lowers the dialog and stores 1, and 1
		// raises it and stores 0.
		if(Input.GetKeyDown(KeyCode.Escape) && HolderSettings.activeSelf==false && HolderAchievements.activeSelf==false)
		{
		    
			  if(stanje==0)
			  {
				Game.SendMessage("ObustaviReklame");
    			SpustiDijalog(string.Empty);
				stanje=1;
				
				
			}
			else if(stanje==1)
			{
				Game.SendMessage("ObustaviReklame");
				PodigniDijalog();
				stanje=0;
			
				
				
			}
		
			
		}
		
	}
	
	private void DeaktivirajTamne()
	
	{
		TamnoDugmeNew.SetActive(false);
		TamnoDugmeMoreApps.SetActive(false);
		TamnoDugmeLeaderboard.SetActive(false);
		TamnoAchievements.SetActive(false);
		TamnoDugmeSettings.SetActive(false);
		TamnoDugmeRemoveads.SetActive(false);
	}

	private void KupljenRemoveAds()
	{



	}

	/// <summary>
	/// Chooses fixed x positions for both columns from the width-to-height ratio, testing from the
	/// widest down. For example, 1920x1080 gives 1.78 and takes the first branch, 1280x800 gives
	/// 1.6 and takes the third, and 1024x768 gives 1.33 and takes the fourth. Ratios from 1.35 to
	/// 1.55 inclusive fall through to the last branch.
	/// </summary>
	void PostaviDugmice()
	{
		int w=Screen.width;
		int h=Screen.height;
		float ODNOS=(float)w/(float)h;

		if(ODNOS>1.75f)
		{
		DugmiciDesno.transform.position=new Vector3(-1.39f,0,0.15f);
		DugmiciLevo.transform.position=new Vector3(1f,0,0.15f);
		}
		else if(ODNOS>1.65f)
		{
		DugmiciDesno.transform.position=new Vector3(-1f,0,0.15f);
		DugmiciLevo.transform.position=new Vector3(0.54f,0,0.15f);
		}
		else if(ODNOS>1.55f)
		{
		DugmiciDesno.transform.position=new Vector3(-0.73f,0,0.15f);
		DugmiciLevo.transform.position=new Vector3(0.26f,0,0.15f);
		}
		else if(ODNOS<1.35f)
		{
		DugmiciDesno.transform.position=new Vector3(-0.16f,0,0.15f);
		DugmiciLevo.transform.position=new Vector3(-0.23f,0,0.15f);
		}
		
		else
		{
		DugmiciDesno.transform.position=new Vector3(-0.35f,0,0.15f);
		DugmiciLevo.transform.position=new Vector3(-0f,0,0.15f);
		}


	}
    /// <summary>
    /// Reactivating the collider lets taps hit it again before PodigniDijalog0 is sent to Game.
    /// </summary>
    public void PodigniDijalog()
    {
        KolajderZaDijalog.SetActive(true);
        Game.SendMessage("PodigniDijalog0");


    }

    /// <summary>
    /// An inactive collider is no longer hit by the raycasts in Update.
    /// </summary>
    public void SpustiDijalog(string p)
    {
        KolajderZaDijalog.SetActive(false);


    }
	
}
