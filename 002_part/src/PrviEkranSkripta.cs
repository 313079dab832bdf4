/*
 * Shows a first-launch screen with Facebook and guest buttons, or skips straight to MeniHolder
 * once the prikaziprviekran key is saved. A press highlights a Tamno object, and a release over a
 * button sends face or DugmeGuest to Game and switches to the menu. Escape toggles a dialog
 * through KontrolerGO.
 */
using UnityEngine;

public class PrviEkranSkripta : MonoBehaviour {

	public GameObject FaceDugme;
	public GameObject GuestDugme;
	public GameObject MeniHolder;
	
	public AudioSource Dugmence;
	public Camera kamera;

	public GameObject Game;
	
	public TextMesh ishituredjaj;
	public GameObject TamnoDugmeConnectFacebook;
	public GameObject TamnoDugmeGuest;
	
	private int stanje;

	
	public GameObject KontrolerGO;
	
	
	void FacebookClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		Game.SendMessage("face",1);
		MeniHolder.SetActive(true);
		gameObject.SetActive(false);
			
	}
	void GuestClick()
	{
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		Game.SendMessage("DugmeGuest");
		MeniHolder.SetActive(true);
		gameObject.SetActive(false);

		

	}
	// Use this for initialization
	void Start () {
        // HasKey checks only that the key exists, not its value. Because the key is written on the
        // first run, this screen appears once until PlayerPrefs are cleared.
        if (PlayerPrefs.HasKey("prikaziprviekran"))
        {
            MeniHolder.SetActive(true);
            gameObject.SetActive(false);

        }
        else
        {
            Debug.Log("USAO");
            GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 10);
            PlayerPrefs.SetInt("prikaziprviekran", 1);

        }

		
		
	}

	/// <summary>
	/// Called before the release raycast, so the highlight clears even when the release lands off
	/// every button.
	/// </summary>
	void DeaktivirajTamniDugmici()
	{
		TamnoDugmeConnectFacebook.SetActive(false);
		TamnoDugmeGuest.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		
		    // This is the same Escape toggle as the menu screen, but it keeps its own stanje and
		    // works through messages to KontrolerGO. It is checked before mouse input each frame.
		    if(Input.GetKeyDown(KeyCode.Escape))
			{
			    
				if(stanje==0)
			  	{
				Game.SendMessage("ObustaviReklame");
    			KontrolerGO.SendMessage("SpustiDijalog", string.Empty);
				stanje=1;
				
				
				}
				else if(stanje==1)
				{
				Game.SendMessage("ObustaviReklame");
				KontrolerGO.SendMessage("PodigniDijalog");
				stanje=0;
				
				}
				
			}
		
		
		if (Input.GetMouseButtonDown(0)) 
		{
			
			
			Ray ray=kamera.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			
			
			if(Physics.Raycast(ray,out hit))
			{
				
				if(hit.transform==FaceDugme.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					TamnoDugmeConnectFacebook.SetActive(true);
					
					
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

		
		
		
		
		// Both release branches also send PromeniStanje with 1 to MOGAGlavni, which FacebookClick
		// and GuestClick do not.
		if(Input.GetMouseButtonUp(0))
		{
			
			DeaktivirajTamniDugmici();
			
			Ray ray=kamera.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			
			
			if(Physics.Raycast(ray,out hit))
			{
				
				if(hit.transform==FaceDugme.transform)
				{
					Game.SendMessage("face",1);
					MeniHolder.SetActive(true);
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",1);
					gameObject.SetActive(false);
					
					
					
				}
				else if(hit.transform==GuestDugme.transform)
				{
					Game.SendMessage("DugmeGuest");
					MeniHolder.SetActive(true);
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",1);
					gameObject.SetActive(false);
					

				}
				
				
				
				
			}
			
			
		}
		

		
		
	}
}
