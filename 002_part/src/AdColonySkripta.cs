/*
 * Drives rewarded ad playback and survives scene changes. Callers pick a zone through pustiVideo,
 * which stores it in trenutnaZona. PlayV4VCAd then either shows the ad or asks zGame to play its
 * own video instead. When AdColony reports back, OnV4VCResult reads the same trenutnaZona together
 * with the loaded level to choose which scene object gets the reward message.
 */
using UnityEngine;
using System.Collections;

public class AdColonySkripta : MonoBehaviour 
{
		private int currency;
		private string trenutnaZona = string.Empty;
		private string zonaRemoveAds = "ZONE_ID_REMOVE_ADS";
		private string zonaContinue = "ZONE_ID_CONTINUE";
		private string zonaPlaza = "ZONE_ID_PLAZA";
		private string zonaZima = "ZONE_ID_ZIMA";
		
		private GameObject tabla;
		private float trenutnitimescale;
		private int brojObjava;
		
		// Use this for initialization
		void Awake () 
		{
			// ovo je da se ne zaspava na androidu
			UnityEngine.Screen.sleepTimeout = -1;
			
			// The object is kept across loads so the callbacks registered in Initialize still have
			// a live target after LoadLevel(2) replaces the scene.
			DontDestroyOnLoad(gameObject);
			Initialize();
			Application.LoadLevel(2);
		}
		
		// Update is called once per frame
		void Update () 
		{
			
		}
		
		public void Initialize()
		{
			// The delegates are set before Configure so that any result reported afterwards
			// reaches this object.
			AdColony.OnVideoFinished = OnVideoFinished;
			AdColony.OnV4VCResult = OnV4VCResult;
			
			AdColony.Configure( "version:1.0,store:google", "ADCOLONY_APP_ID", new string[]{zonaRemoveAds, zonaContinue, zonaPlaza, zonaZima} );
		}
		
		public void pustiVideo(int zona)
		{
			// Only 1 to 4 are mapped, and any other value leaves trenutnaZona as it was:
			// pustiVideo(3) followed by pustiVideo(9) plays zonaPlaza again, and before any valid
			// call it is the empty string.
			if(zona == 1)
			{
				trenutnaZona = zonaRemoveAds;
			}
			else if(zona == 2)
			{
				trenutnaZona = zonaContinue;
			}
			else if(zona == 3)
			{
				trenutnaZona = zonaPlaza;
			}
			else if(zona == 4)
			{
				trenutnaZona = zonaZima;
			}
			
			PlayV4VCAd(trenutnaZona, false, false);
		}
		
		public void PlayV4VCAd( string zoneID, bool prePopup, bool postPopup )
		{
			if( AdColony.IsV4VCAvailable( zoneID ) )
			{
				Debug.Log( "Play AdColony V4VC Ad" );
				// zGame must exist in the loaded scene, because GameObject.Find returns null
				// otherwise and the SendMessage call then throws.
				GameObject.Find("zGame").SendMessage("ObustaviReklame");
				if( prePopup )
					AdColony.OfferV4VC( postPopup, zoneID );
				else
					AdColony.ShowV4VC( postPopup, zoneID );
			}
			else
			{
				Debug.Log( "V4VC Ad Not Available" );
				
				if(trenutnaZona == zonaContinue)
				{
					Debug.Log("AdColony nema klipove, pusti EverPlay a trenutna zona je : zonaContinue");
				}
				else if(trenutnaZona == zonaPlaza)
				{
					Debug.Log("AdColony nema klipove, pusti EverPlay a trenutna zona je : zonaPlaza");
				}
				else if(trenutnaZona == zonaZima)
				{
					Debug.Log("AdColony nema klipove, pusti EverPlay a trenutna zona je : zonaZima");
				}
				else
				{
					Debug.Log("AdColony nema klipove, pusti EverPlay a trenutna zona je ???? : "+trenutnaZona);
				}
				
				GameObject.Find("zGame").SendMessage("ObustaviReklame");
				
				// The fallback branches on trenutnaZona rather than zoneID and renumbers zones for
				// zGame: continue becomes 1, plaza 2 and zima 3, while zonaRemoveAds gets no
				// fallback video.
				if(trenutnaZona == zonaContinue)
				{
					GameObject.Find("zGame").SendMessage("PustiVideo", 1);
				}
				else if(trenutnaZona == zonaPlaza)
				{
					GameObject.Find("zGame").SendMessage("PustiVideo", 2);
				}
				else if(trenutnaZona == zonaZima)
				{
					GameObject.Find("zGame").SendMessage("PustiVideo", 3);
				}
			}
		}
		
		public void NemaVideJa()
		{
			StartCoroutine(ObjaviDaNemaVideaNaLageru());
		}
		
		private IEnumerator ObjaviDaNemaVideaNaLageru()
		{
			tabla = GameObject.Find("HolderZaDijalogNemaVidea");
			
			// Slows the game almost to a stop while the notice board shows, and restores the saved
			// scale afterwards. Only the first of overlapping notices saves it, and the last restores it.
			if(brojObjava++ == 0)
			{
				trenutnitimescale = Time.timeScale;
			}
			Time.timeScale = 0.01f;
			
			//vrati tablu na 0,0,-22
			if(Application.loadedLevel == 2)
			{
				tabla.transform.position = new Vector3(0f, 0f, -22f);
			}
			else
			{
				tabla.transform.position = new Vector3(-24f, 0f, -22f);
			}
			
			// WaitForSeconds runs on scaled time, so at a timeScale of 0.01 this 0.025 s wait
			// lasts about 2.5 real seconds.
			yield return new WaitForSeconds(0.025f);
			// With two overlapping calls, brojObjava goes 1, 2, then 1 when the first finishes
			// (nothing restored), then 0 when the second finishes, which restores the scale and
			// hides the board.
			if(--brojObjava == 0)
			{
				Time.timeScale = trenutnitimescale;
				
				//vrati tablu na 400,400,400
				tabla.transform.position = new Vector3(400f, 400f, 400f);
			}
		}
		
		private void OnVideoFinished()
		{
			GameObject.Find("zGame").SendMessage("ObustaviReklame");
			Debug.Log( "On Video Finished" );
		}
		
		
		private void OnV4VCResult( bool success, string name, int amount )
		{
			GameObject.Find("zGame").SendMessage("ObustaviReklame");
			if(success)
			{
				// Each reward also depends on the loaded level: continue pays out only outside
				// scene 2, plaza and zima only inside it, and remove ads in any scene.
				if(trenutnaZona == zonaRemoveAds)
				{
					Debug.Log("Sklonio sam reklame");
					// The flag is saved in PlayerPrefs before Kontroler is told, so removal lasts
					// across restarts.
					PlayerPrefs.SetInt("removeads", 1);
					GameObject.Find("Kontroler").SendMessage("RemoveAdsZaAppsalarEvent");
					GameObject.Find("Kontroler").SendMessage("RemoveAds");
				}
				else if(trenutnaZona == zonaContinue && Application.loadedLevel != 2)
				{
					Debug.Log("Nastavio Igru :)");
					GameObject.Find("TablaZaContinue").SendMessage("NastaviIgru");
				}
				else if(trenutnaZona == zonaPlaza && Application.loadedLevel == 2)
				{
					Debug.Log("Odgledao klip za plazu");
					GameObject.Find("HolderBiranjePozadina").SendMessage("OdgledaoKlipZaPlazu");
				}
				else if(trenutnaZona == zonaZima && Application.loadedLevel == 2)
				{
					Debug.Log("Odgledao klip za zimu");
					GameObject.Find("HolderBiranjePozadina").SendMessage("OdgledaoKlipZaZimu");
				}
				
				Debug.Log( "V4VC SUCCESS: name = " + name + ", amount = " + amount ); 
				currency += amount;
			}
			else
			{
				Debug.LogWarning( "V4VC FAILED!" );
			}
		}
}
