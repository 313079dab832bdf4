/*
 * Holds the static flags musicon and soundon, which other screens read before playing button
 * sounds. Start fills in defaults for "vibracija", "zvuci" and "muzika", applies them, then plays
 * the chosen background track. The remaining public methods take messages for login state,
 * purchases, the lock overlay and the dialog collider.
 */
using UnityEngine;

public class Kontroler : MonoBehaviour {

public GameObject yesnodijalog;
public GameObject yesdugme;
public GameObject nodugme;

public static bool cheatmode= false;

	


public AudioSource pozadinska;

	public AudioSource pozadinska2;
	public AudioSource pozadinska1;
	
	public AudioSource Dugmence;
	public GameObject HolderMeni;
	public static bool prvi_put=true;

	public Camera kamera;
	
	public GameObject DugmeRemoveAdds;
	public GameObject HolderDugmeRemoveAdds;
	
	public Transform DugmiciKojiSePomeraju;
	public static bool musicon=true;
	public static bool soundon=true;
	
	public GameObject Lock;
	public GameObject Game;	
	
	public GameObject HolderSettings;
	
	private bool helpBool=true;
	public GameObject KolajderZaDijalog;
	
	public TextMesh TekstLoginGoogle;
	public TextMesh TekstLoginGoogleIspod;
	
	
	void Start() {
		
		
		
		// prvi_put is static, so it stays false for the rest of the process after the first Start.
		if(prvi_put){
			prvi_put=false;
			
	}
		
		// Any saved "removeads" key, whatever its value, reapplies RemoveAds on each start, which
		// also sends KupljenoPro to Game again.
		if(PlayerPrefs.HasKey("removeads"))
		{
			RemoveAds();
			
		}
		if(!PlayerPrefs.HasKey("vibracija"))
		{
			PlayerPrefs.SetInt("vibracija",1);
		}
		if(!PlayerPrefs.HasKey("zvuci"))
		{
			PlayerPrefs.SetInt("zvuci", 1);
		}
		
		
		// Called after the default is written, so "zvuci" is always set here.
		Zvuci();
		if(!PlayerPrefs.HasKey("muzika"))
		{
			PlayerPrefs.SetInt("muzika", 2);
				pozadinska=pozadinska1;
					musicon=true;
		
		}
		Muzika();
		
		
		PlayerPrefs.Save();
		
		// With music off the track still starts, just at volume 0.
		if(musicon==true){
			pozadinska.volume=1;
		}
		else{
			pozadinska.volume=0;
		}
		
		pozadinska.Play();
		
	}

	// Update is called once per frame
	void Update () {
	
		// A release on KolajderZaDijalog deactivates that collider through SpustiDijalog.
		if(Input.GetMouseButtonUp(0))
		{
			
			Ray ray = kamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform==KolajderZaDijalog.transform)
				{
					SpustiDijalog(string.Empty);

				}
				else if(hit.transform==DugmeRemoveAdds.transform)
				{

				}
			}
		}
	
	
	}
	
	
	public void DeaktivirajTamneDugmice()
	{
		
	}
	
	
	/// <summary>
	/// Stores "Face" as 1. Settings are told only when that holder is active and level 2 is loaded;
	/// Game is always told.
	/// </summary>
	public void Logovan(string g)
	{
		PlayerPrefs.SetInt("Face", 1);
		
		if(HolderSettings.activeInHierarchy && Application.loadedLevel==2) {
			HolderSettings.SendMessage("LogovaoSeNaFacebook");}
		
		Game.SendMessage("AppSalarFacebookLoggedIn");
    
	}
	
	public void IzLogovan(string s)
	{
		PlayerPrefs.SetInt("Face", 0);
		
		if(HolderSettings.activeSelf && Application.loadedLevel==2) {
			HolderSettings.SendMessage("IzlogovaoSeSaFacebooka");}
		
		Game.SendMessage("AppSalarFacebookLogedout");
	}
	
	public void UhvatiIme(string ime)
	{
		PlayerPrefs.SetString("ImeIgraca", ime);
	}
	
	
	/// <summary>
	/// Value 2 plays pozadinska1, 1 plays pozadinska2, and 0 mutes the current track without
	/// stopping it. Any other value leaves the music as it is.
	/// </summary>
	public void Muzika()
	{
		if(PlayerPrefs.GetInt("muzika")==2)
    {
			pozadinska.Stop();
			pozadinska=pozadinska1;
			musicon=true;
			pozadinska.volume=1;
			pozadinska.Play();
		}
		
		else if(PlayerPrefs.GetInt("muzika")==1)
    {
			pozadinska.Stop();
			pozadinska=pozadinska2;
			musicon=true;
			pozadinska.volume=1;
			pozadinska.Play();
    }
    
		else if(PlayerPrefs.GetInt("muzika")==0)
    {
     musicon=false;
     
     
     	pozadinska.volume=0;
    }
	}
	
	/// <summary>
	/// Values other than 0 or 1 leave soundon unchanged.
	/// </summary>
	public void Zvuci()
	{
		if(PlayerPrefs.GetInt("zvuci")==1)
    	{
     		soundon=true;
    	}
    
		else if(PlayerPrefs.GetInt("zvuci")==0)
    	{
    		soundon=false;
    	}
	}
	
	public void Zakljucaj()
	{
		Lock.SetActive(true);
		
	}
	public void Otkljucaj()
	{
		Lock.SetActive(false);
	}
	
	public void PodigniDijalog()
	{
		Game.SendMessage("PodigniDijalog0");
	}
	
	public void Izadji(string s)
	{
		Application.Quit ();
	}
	/// <summary>
	/// The string parameter is ignored; it lets SendMessage callers pass string.Empty.
	/// </summary>
	public void SpustiDijalog(string g)
	{KolajderZaDijalog.SetActive(false);}
	
/// <summary>
/// Deleting the key only stops the next Start from calling RemoveAds; the button stays as it is for
/// now.
/// </summary>
public void RestorovaoPurch()
	{
	PlayerPrefs.DeleteKey("removeads");
	}
	
/// <summary>
/// Saves at once, hides the remove-ads holder, moves the remaining buttons to local x -1.27 and
/// tells Game.
/// </summary>
public void RemoveAds()
	{
		
		PlayerPrefs.SetInt("removeads", 1);
		PlayerPrefs.Save();
		
		HolderDugmeRemoveAdds.SetActive(false);
		DugmiciKojiSePomeraju.localPosition= new Vector3(-1.27f, 0, 0);
		Game.SendMessage("KupljenoPro");
		
	}
public void RemoveAdsZaAppsalarEvent()
	{
		Game.SendMessage("KupljenRemoveAds");
		
	}	
	
/// <summary>
/// Sets the static flag that DrugiEkranSkripta1.Start reads, and relabels both login texts.
/// </summary>
public void LogovanPlus()
	{
		startUp.LogovanNaGoogle=true;
		TekstLoginGoogle.text="Log out";
		TekstLoginGoogleIspod.text="Log out";
		
	}
public void IzLogovanPlus()
	{
		startUp.LogovanNaGoogle=false;
		TekstLoginGoogle.text="Login";
		TekstLoginGoogleIspod.text="Login";
	}
	
	
}
