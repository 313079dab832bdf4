/*
 * Offers a choice between Google sign-in and guest play before the menu. Start raises the
 * "drugiekranprikazan4" counter on every start and leaves this screen open only when the counter
 * reads 3, the player is not logged in to Google, and "drugiekranprikazanA" is not 1. Otherwise it
 * jumps straight to the menu. Choices come through the click handlers or through raycast press and
 * release in Update. Escape alternates between two messages sent to KontrolerGO.
 */
using UnityEngine;

public class DrugiEkranSkripta1 : MonoBehaviour {

public GameObject GoogleDugme;
public GameObject GuestDugme;
public GameObject MeniHolder;
public AudioSource Dugmence;
public Camera kamera;
public GameObject Game;
public TextMesh ishituredjaj;
	public GameObject TamnoDugmeGoogle;
	public GameObject TamnoDugmeGuest;
	
	private int stanje;
	
	public GameObject KontrolerGO;
	
	/// <summary>
	/// Matches a release on GoogleDugme in Update, plus the click sound.
	/// </summary>
	void SignInClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		Game.SendMessage("LogujSeNaGoogle", 1);
		Game.SendMessage("AppSalarLoginGoogleIzDrugogEkrana");
		MeniHolder.SetActive(true);
		
		gameObject.SetActive(false);
	}
	
/// <summary>
/// Matches a release on GuestDugme in Update, plus the click sound.
/// </summary>
void GuestClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		Game.SendMessage("DugmeGuestGoogle");
		MeniHolder.SetActive(true);
		
		gameObject.SetActive(false);
	}
	
	int brojprikaza=1;
	
	
	// Use this for initialization
	void Start () {
	
	
		// With the default of 1, the first start stores 2 and the second stores 3, and both skip
		// the screen. On the third start, if the player is not logged in, the screen shows and
		// "drugiekranprikazanA" is set. The counter only grows after that, so later starts skip
		// the screen.
		if(PlayerPrefs.GetInt("drugiekranprikazan4", 1)!=3 || startUp.LogovanNaGoogle==true ||  PlayerPrefs.GetInt("drugiekranprikazanA")==1)
		{
			
			brojprikaza=PlayerPrefs.GetInt("drugiekranprikazan4", 1);
			
			brojprikaza=brojprikaza+1;
			PlayerPrefs.SetInt("drugiekranprikazan4", brojprikaza);
		MeniHolder.SetActive(true);
		
		gameObject.SetActive(false);
		}
		else{
			PlayerPrefs.SetInt("drugiekranprikazanA", 1);
			brojprikaza=PlayerPrefs.GetInt("drugiekranprikazan4", 1);
			brojprikaza=brojprikaza+1;
			PlayerPrefs.SetInt("drugiekranprikazan4", brojprikaza);
			// This branch is the only place in the method that keeps the screen open; it sends
			// PromeniStanje 4.
			GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 4);
		}
	}
	
	
	void DeaktivirajTamniDugmici()
	{
		TamnoDugmeGoogle.SetActive(false);
		TamnoDugmeGuest.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
		// stanje starts at 0. Escape presses alternate between SpustiDijalog and PodigniDijalog on
		// KontrolerGO, and each press first sends ObustaviReklame to Game.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(stanje==0)
			{
			Game.SendMessage("ObustaviReklame");
			KontrolerGO.SendMessage("SpustiDijalog",string.Empty);
			stanje=1;
			}
			else if(stanje==1)
			{
			Game.SendMessage("ObustaviReklame");
			KontrolerGO.SendMessage("PodigniDijalog");
			stanje=0;
			}
		
		}
		// A press only darkens the button hit by the ray; the action waits for release.
		if(Input.GetMouseButtonDown(0))
		{
			
			Ray ray = kamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform==GoogleDugme.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					TamnoDugmeGoogle.SetActive(true);
					
				}
				else if(hit.transform==GuestDugme.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					TamnoDugmeGuest.SetActive(true);
					
				}
			}
		}
		// Overlays are cleared on every release, and the hit button then sends its messages and
		// opens the menu.
		if(Input.GetMouseButtonUp(0))
		{
			DeaktivirajTamniDugmici();
			
			Ray ray = kamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform==GoogleDugme.transform)
				{
					Game.SendMessage("LogujSeNaGoogle", 1);
					Game.SendMessage("AppSalarLoginGoogleIzDrugogEkrana");
					MeniHolder.SetActive(true);
					
					gameObject.SetActive(false);
				}
				else if(hit.transform==GuestDugme.transform)
				{
					Game.SendMessage("DugmeGuestGoogle");
					MeniHolder.SetActive(true);
					
					gameObject.SetActive(false);
					
				}
			}
		}
	
	
	}
	
		
}
