/*
 * Runs the background choice screen. Start hides the Katanac lock objects for backgrounds that the
 * saved experience or earlier unlocks allow. Update and the public Kliknuto methods save the
 * picked number under OdabranaPozadina. A free pick opens HolderCreateUsername and deactivates
 * this screen. A locked pick opens HolderGledajVideoDijalog instead, whose OK button or MogaWatch
 * asks AdColonyObjekat to play a video, and the OdgledaoKlip methods then store the unlock and
 * continue.
 */
using UnityEngine;

public class OdaberiPozadinu : MonoBehaviour {
	
	public Transform DugmeKuca;
	public Transform DugmePlaza;
	public Transform DugmeZima;
	
	public GameObject HolderMeni;
	public GameObject HolderGledajVideoDijalog;
	public GameObject HolderCreateUsername;
	
	
	public GameObject TamnoDugmeKuca;
	public GameObject TamnoDugmePlaza;
	public GameObject TamnoDugmeZima;
	public Transform dugmeOKGledacu;
	public GameObject TamnoDugmeOkGledacu;
	
	public Camera kamera;
	
	public AudioSource Dugmence;
	
	public GameObject Katanac1;
	public GameObject Katanac2;
	
	int totalxp;

	public TextMesh tekstPlaza;
    public TextMesh tekstPlazaIspod;
	public TextMesh tekstZima;
    public TextMesh tekstZimaIspod;

	
	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so a new player starts with 0 experience
		// and neither unlock flag. The tests are strict: 500 experience frees the first background
		// and 1000 the second, so with 750 only Katanac1 is hidden.
		totalxp= PlayerPrefs.GetInt("experience");
		
		if(totalxp>499 || PlayerPrefs.GetInt("OtkljucaoPlazu")==1)
		{
		Katanac1.SetActive(false);
		tekstPlaza.text="SELECT";
        tekstPlazaIspod.text = "SELECT";
		}
		if(totalxp>999 || PlayerPrefs.GetInt("OtkljucaoZimu")==1)
		{
		Katanac2.SetActive(false);
		tekstZima.text="SELECT";
        tekstZimaIspod.text = "SELECT";
		}
	}
	
		public void KliknutoKuca()
	{
		PlayerPrefs.SetInt("OdabranaPozadina", 1);
		HolderCreateUsername.SetActive(true);
		gameObject.SetActive(false);
		
	}
	
	/// <summary>
	/// Lock state is read from whether Katanac1 is active in the hierarchy, not from PlayerPrefs. A
	/// locked pick leaves this screen active behind the dialog and sends PromeniStanje with 6.
	/// </summary>
	public void KliknutoPlaza()
	{
		if(Katanac1.activeInHierarchy)
		{
		PlayerPrefs.SetInt("OdabranaPozadina",2);
		HolderGledajVideoDijalog.SetActive(true);
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",6);
		
		
		}
		else
		{
		PlayerPrefs.SetInt("OdabranaPozadina", 2);
		HolderCreateUsername.SetActive(true);
		gameObject.SetActive(false);
		}
		
	}
	
	
	public void KliknutoZima()
	{
		if(Katanac2.activeInHierarchy)
		{
		PlayerPrefs.SetInt("OdabranaPozadina",3);
		HolderGledajVideoDijalog.SetActive(true);
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",6);
		
		}
		else
		{
		PlayerPrefs.SetInt("OdabranaPozadina", 3);
		HolderCreateUsername.SetActive(true);
		gameObject.SetActive(false);
		}
		
	}
	
	public void Nazad()
	{
		DeaktivirajTamne();
		if(Kontroler.soundon)
		{
			Dugmence.Play();
		}
		
		HolderMeni.SetActive(true);
		gameObject.SetActive(false);		
		
	}
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown(0)) 
		{
			
			Ray ray=kamera.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			
			
			if(Physics.Raycast(ray,out hit))
			{
				
				if(hit.transform==DugmeKuca.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					TamnoDugmeKuca.SetActive(true);
					
					
				}
				else if(hit.transform==DugmePlaza.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					
					TamnoDugmePlaza.SetActive(true);
				}
				else if(hit.transform==DugmeZima.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					
					TamnoDugmeZima.SetActive(true);
				}
				else if(hit.transform==dugmeOKGledacu.transform)
				{
					if(Kontroler.soundon)
					{
						Dugmence.Play();
					}
					
					TamnoDugmeOkGledacu.SetActive(true);
				}
				
				

			}
			
		}
			
			
		if(Input.GetMouseButtonUp(0))
		{
	
			DeaktivirajTamne();
			
			
			Ray ray=kamera.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			
			
			if(Physics.Raycast(ray,out hit))
			{
				
				if(hit.transform==DugmeKuca.transform)
				{
					
					PlayerPrefs.SetInt("OdabranaPozadina", 1);
					HolderCreateUsername.SetActive(true);
					gameObject.SetActive(false);
					
					
				}
				else if(hit.transform==DugmePlaza.transform)
				{
					// The selection is saved before the lock check because the OK-button branches
					// below read OdabranaPozadina to choose which video to request.
					PlayerPrefs.SetInt("OdabranaPozadina", 2);
					if(Katanac1.activeInHierarchy)
					{
					
					HolderGledajVideoDijalog.SetActive(true);
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",6);
					
					}
					else
					{
					
					HolderCreateUsername.SetActive(true);
					gameObject.SetActive(false);
					}
					
				
				}
				else if(hit.transform==DugmeZima.transform)
				{
					PlayerPrefs.SetInt("OdabranaPozadina",3);
					if(Katanac2.activeInHierarchy)
					{
					
					HolderGledajVideoDijalog.SetActive(true);
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",6);
					
					}
					else
					{
					
					HolderCreateUsername.SetActive(true);
					gameObject.SetActive(false);
					}
					
					
				}
				else if(hit.transform==dugmeOKGledacu.transform && PlayerPrefs.GetInt("OdabranaPozadina")==2)
				{
					Debug.Log("Pusti Video Za Plazu");
					HolderGledajVideoDijalog.SetActive(false);
					GameObject.Find("AdColonyObjekat").SendMessage("pustiVideo",3);
					
									
					
				}
				else if(hit.transform==dugmeOKGledacu.transform && PlayerPrefs.GetInt("OdabranaPozadina")==3)
				{
					Debug.Log("Pusti Video Za Zimu");
					HolderGledajVideoDijalog.SetActive(false);
					GameObject.Find("AdColonyObjekat").SendMessage("pustiVideo",4);
									
										
					
				}
				
				
			}
			
			
		}


		// Uses GetKeyUp. Escape first closes an open video dialog and stays on this screen, and
		// only when no dialog is open does it return to HolderMeni.
		if(Input.GetKeyUp(KeyCode.Escape))
		{

			if(HolderGledajVideoDijalog.activeInHierarchy)
			{
				HolderGledajVideoDijalog.SetActive(false);
				DeaktivirajTamne();
				if(Kontroler.soundon)
				{
					Dugmence.Play();
				}
				
			}
			else
			{
				DeaktivirajTamne();
				if(Kontroler.soundon)
				{
					Dugmence.Play();
				}
				
				HolderMeni.SetActive(true);
				gameObject.SetActive(false);
			}
		}

		
	}

	


	public void IskljuciDijalog()
	{
	HolderGledajVideoDijalog.SetActive(false);
	DeaktivirajTamne();
	if(Kontroler.soundon)
	{
		Dugmence.Play();
	}
	
	}
	
	
	/// <summary>
	/// This mirrors the OK-button release branches of Update, and it does nothing when the saved
	/// selection is neither 2 nor 3.
	/// </summary>
	public void MogaWatch()
	{
	
	if(PlayerPrefs.GetInt("OdabranaPozadina")==2)
	{
		Debug.Log("Pusti Video Za Plazu");
		HolderGledajVideoDijalog.SetActive(false);
		GameObject.Find("AdColonyObjekat").SendMessage("pustiVideo",3);
		
						
		
	}
	else if(PlayerPrefs.GetInt("OdabranaPozadina")==3)
	{
		Debug.Log("Pusti Video Za Zimu");
		HolderGledajVideoDijalog.SetActive(false);
		GameObject.Find("AdColonyObjekat").SendMessage("pustiVideo",4);
						
						
		
						
	}
	}
	
	
	/// <summary>
	/// Stores the flag that Start checks, so Katanac1 stays hidden on later visits whatever the
	/// experience. It then re-saves selection 2 and moves on to HolderCreateUsername.
	/// </summary>
	public void OdgledaoKlipZaPlazu()
	{
		PlayerPrefs.SetInt("OtkljucaoPlazu",1);
		PlayerPrefs.SetInt("OdabranaPozadina", 2);
		HolderGledajVideoDijalog.SetActive(false);
		HolderCreateUsername.SetActive(true);
		gameObject.SetActive(false);
	}
	
	public void OdgledaoKlipZaZimu()
	{
		PlayerPrefs.SetInt("OtkljucaoZimu",1);
		PlayerPrefs.SetInt("OdabranaPozadina",3);
		HolderGledajVideoDijalog.SetActive(false);
		HolderCreateUsername.SetActive(true);
		gameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// Called on each release and Escape, so no highlight outlives its press.
	/// </summary>
	private void DeaktivirajTamne()
	
	{
		TamnoDugmeKuca.SetActive(false);
		TamnoDugmePlaza.SetActive(false);
		TamnoDugmeZima.SetActive(false);
		TamnoDugmeOkGledacu.SetActive(false);
		
		
	}	
}
