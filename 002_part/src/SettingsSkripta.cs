/*
 * Drives the main-menu settings panel. Start fills the setting and login labels from PlayerPrefs
 * and login flags. Update turns mouse presses and releases, located by raycasts from kamera, into
 * button actions. A press shows the dark copy of the button under the pointer; a release clears
 * every dark copy and then runs the action of whatever button is under the pointer at that moment.
 * The Toglujx methods store each setting and refresh both of its labels, while login work is
 * passed to GameGO by SendMessage and the handlers at the end update the login labels.
 */
using UnityEngine;

public class SettingsSkripta : MonoBehaviour 
{
		
	public GameObject DugmePlayFromMissions;
	public GameObject DugmeBackToMenu,DugmeGoogle,TamnoDugmeGoogle,DugmeRestorePurchase,HolderZaDugmeRestore;
	
	public GameObject TamnoDugmePlayFromMissions;
	public GameObject TamnoDugmeBackToMenu;
	public GameObject DugmeMusic,DugmeSound,DugmeVibration,TamnoMusic,TamnoSound,TamnoVibr;
	public GameObject Iksic;
	
	public AudioSource Dugmence;
	
	public GameObject HolderCreateUsername;
	
	public Camera kamera;
	
	public TextMesh TextZaVibraciju,TextZaVibracijuIspod,TextZaZvucneEfekte,TextZaZvucneEfekteIspod,TextZaMuziku,TextZaMuzikuIspod;
	public GameObject KontrolerGO,GameGO;
	
	
	public TextMesh LogInLogOut;
	public TextMesh LogInLogOutIspod;	
	
	
	public GameObject TamnoLogInFacebook,DugmeLoginFacebook;
	public TextMesh LoginFacebook;
	public TextMesh LoginIspodFacebook;
	public GameObject HolderDugmeGoogle;		
	
	/// <summary>
	/// Each label has an Ispod twin that always gets the same text. PlayerPrefs.GetInt returns 0
	/// for a missing key, so on first run vibration and sound show OFF and music shows off. A
	/// stored value outside the checked ones leaves that label as it was in the scene.
	/// </summary>
	void  Start ()
	{			
		if (startUp.LogovanNaGoogle == true)
		{
			LogInLogOut.text = "Log Out";
			LogInLogOutIspod.text = "Log Out";
		}
		else
		{
			LogInLogOut.text = "LogIn";
			LogInLogOutIspod.text = "LogIn";
		}
			
		if (PlayerPrefs.GetInt("Face") == 1)
		{
			LoginFacebook.text = "Log out";
			LoginIspodFacebook.text = "Log out";
		}
		else
		{
			LoginFacebook.text = "Login";
			LoginIspodFacebook.text = "Login";
		}
		
		if (PlayerPrefs.GetInt("vibracija") == 0)
			{
				TextZaVibraciju.text = "OFF";
				TextZaVibracijuIspod.text = "OFF";
				SkriptaZaStevuHealthItd.vibracija = false;
			}else if (PlayerPrefs.GetInt("vibracija") == 1)
			{
				TextZaVibraciju.text = "ON";
				TextZaVibracijuIspod.text = "ON";
				SkriptaZaStevuHealthItd.vibracija = true;
			}
		
		
		if (PlayerPrefs.GetInt("zvuci") == 0)
			{
				TextZaZvucneEfekte.text = "OFF";
				TextZaZvucneEfekteIspod.text = "OFF";
			}else if (PlayerPrefs.GetInt("zvuci") == 1)
			{
				TextZaZvucneEfekte.text = "ON";
				TextZaZvucneEfekteIspod.text = "ON";
			}
			
		if (PlayerPrefs.GetInt("muzika") == 2)
			{
				TextZaMuziku.text = "theme 1";
				TextZaMuzikuIspod.text = "theme 1";
			}else if(PlayerPrefs.GetInt("muzika") == 1)
			{
				TextZaMuziku.text = "theme 2";
				TextZaMuzikuIspod.text = "theme 2";
			}else if(PlayerPrefs.GetInt("muzika") == 0)
			{
				TextZaMuziku.text = "off";
				TextZaMuzikuIspod.text = "off";
			}
		
		// The restore-purchase holder starts hidden, and KupovinaRanijeObavljena hides it again;
		// nothing in this class shows it.
		HolderZaDugmeRestore.SetActive(false);
		
		HolderDugmeGoogle.SetActive(true);
	}
	
	/// <summary>
	/// HomeXClick, GoogleClick, FacebookClick, PlayClick and the three setting clicks repeat the
	/// release actions of Update for their buttons, each first playing the click sound when
	/// Kontroler.soundon is true.
	/// </summary>
	void HomeXClick()
	{
		if (Kontroler.soundon == true)
		Dugmence.Play();
		
		// GameObject.Find returns only active objects, so MOGAGlavni must be active or this call
		// throws. Deactivating the panel afterwards also stops its Update.
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",1);
		gameObject.SetActive(false);
	}
	
	void GoogleClick()
	{
		if (Kontroler.soundon == true)
			Dugmence.Play();
		
		// Google login state comes from the static startUp.LogovanNaGoogle: when it is true the
		// button logs out, otherwise GameGO is asked to log in with argument 2.
		if (startUp.LogovanNaGoogle == true)	
		{
			GameGO.SendMessage("IzlogujSeOdGoogla");
		}
		else
		{
			GameGO.SendMessage("LogujSeNaGoogle",2);
			GameGO.SendMessage("AppSalarLoginGoogleIzSettings");
			
		}
		
		
	}
	
	void FacebookClick()
	{
		if (Kontroler.soundon == true)
			Dugmence.Play();
		
		// Facebook state is read from the stored Face key, where 1 means logged in.
		if (PlayerPrefs.GetInt("Face") == 1) 
		{
			GameGO.SendMessage("IzlogujSeSaFacea");
		}
		else
		{
			GameGO.SendMessage("face",2);
		}
		
	}
	
	void PlayClick()
	{
		if (Kontroler.soundon == true)
		Dugmence.Play();
		
		// Hides HolderMeni, shows HolderCreateUsername and moves MOGAGlavni to state 5 before
		// closing this panel; the same steps run on a release over DugmePlayFromMissions.
		GameObject.Find("HolderMeni").SetActive(false);
		HolderCreateUsername.SetActive(true);
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 5);
		gameObject.SetActive(false);
	}
	
	void vibrationClick()
	{
		if (Kontroler.soundon == true)
		Dugmence.Play();
		
		ToglujVibraciju();
	}
	
	void SoundClick()
	{
		if (Kontroler.soundon == true)
		Dugmence.Play();
		
		ToglujSound();
	}
	
	void MusicClick()
	{
		if (Kontroler.soundon == true)
		Dugmence.Play();
		
		ToglujMuziku();
	}
	
	void  Update (){
		
        
		// Escape closes the panel like the X button, but it also sends ObustaviReklame to GameGO
		// and clears any dark copies left by a press.
		if (Input.GetKeyUp(KeyCode.Escape))  {
			
			GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",1);
			GameGO.SendMessage("ObustaviReklame");
			DeaktivirajTamne();
			if (Kontroler.soundon == true)
			Dugmence.Play();
			gameObject.SetActive(false);
        }
		
			
		if (Input.GetMouseButtonDown(0))
		{													
			
			RaycastHit rchitdugme;
			
			
			// Only the first collider the ray hits counts. The else-if chain compares its
			// transform with each button in turn and acts on the first match.
			Ray rDugme = kamera.ScreenPointToRay(Input.mousePosition);
		

			if (Physics.Raycast(rDugme,out rchitdugme))
			{
				if (rchitdugme.transform == DugmePlayFromMissions.transform)
				{
					if (Kontroler.soundon == true)
						Dugmence.Play();
					// The dark copy marks the pressed button until release. Iksic and
					// DugmeRestorePurchase get no dark copy.
					TamnoDugmePlayFromMissions.SetActive(true);

				}
				else if (rchitdugme.transform == DugmeBackToMenu.transform)
				{
					if (Kontroler.soundon == true)
					Dugmence.Play();
					TamnoDugmeBackToMenu.SetActive(true);
				}
				else if (rchitdugme.transform == DugmeGoogle.transform)
				{
					if (Kontroler.soundon == true)
					Dugmence.Play();
					TamnoDugmeGoogle.SetActive(true);
				}
				else if (rchitdugme.transform == DugmeMusic.transform)
				{
					if (Kontroler.soundon == true)
					Dugmence.Play();
					TamnoMusic.SetActive(true);
				}
				else if (rchitdugme.transform == DugmeSound.transform)
				{
					if (Kontroler.soundon == true)
					Dugmence.Play();
					TamnoSound.SetActive(true);
				}
				else if (rchitdugme.transform == DugmeVibration.transform)
				{
					if (Kontroler.soundon == true)
					Dugmence.Play();
					TamnoVibr.SetActive(true);
				}
				else if (rchitdugme.transform == DugmeLoginFacebook.transform)
				{
					if (Kontroler.soundon == true)
					Dugmence.Play();
					TamnoLogInFacebook.SetActive(true);
				}
			}			
		}
		
		if (Input.GetMouseButtonUp(0))
		{							
			
			// The dark copies are cleared before the raycast so they disappear even when the
			// release lands off every button. Because the action follows the release position,
			// pressing one button and releasing over another runs the second button's action.
			DeaktivirajTamne();
			
			RaycastHit rchit;
			
			Ray r = kamera.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(r,out rchit))
			{
				if (rchit.transform == DugmePlayFromMissions.transform)
				{
					GameObject.Find("HolderMeni").SetActive(false);
					HolderCreateUsername.SetActive(true);
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 5);
					gameObject.SetActive(false);
				}
				else if (rchit.transform == DugmeBackToMenu.transform)
				{
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",1);
					gameObject.SetActive(false);
				}
				else if (rchit.transform == DugmeGoogle.transform)
				{
					
					if (startUp.LogovanNaGoogle == true)	
					{
						GameGO.SendMessage("IzlogujSeOdGoogla");
					}
					else
					{
						GameGO.SendMessage("LogujSeNaGoogle",2);
						GameGO.SendMessage("AppSalarLoginGoogleIzSettings");
						
					}
					
				}
				
				else if (rchit.transform == Iksic.transform)
				{
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",1);
					gameObject.SetActive(false);
				}
				
				else if (rchit.transform == DugmeRestorePurchase.transform)
				{
					GameGO.SendMessage("RestorePurchase");
				}
				else if (rchit.transform == DugmeMusic.transform)
				{
					ToglujMuziku();
				}
				else if (rchit.transform == DugmeSound.transform)
				{
					ToglujSound();
				}
				else if (rchit.transform == DugmeVibration.transform)
				{
					ToglujVibraciju();
				}
				else if (rchit.transform == DugmeLoginFacebook.transform)
				{
				
					if (PlayerPrefs.GetInt("Face") == 1) 
					{
						GameGO.SendMessage("IzlogujSeSaFacea");
					}
					else
					{
						GameGO.SendMessage("face",2);
					}
					
					
				}
				

				
			}
		}
	}
	
	/// <summary>
	/// Flips vibracija between 1 and 0 and copies the new value into the static
	/// SkriptaZaStevuHealthItd.vibracija. With the key missing (read as 0), the first toggle turns
	/// vibration ON.
	/// </summary>
	void ToglujVibraciju ()
	{
		if (PlayerPrefs.GetInt("vibracija") == 1)
			{
				TextZaVibraciju.text = "OFF";
				TextZaVibracijuIspod.text = "OFF";
				PlayerPrefs.SetInt("vibracija", 0);
				SkriptaZaStevuHealthItd.vibracija = false;
			}else if (PlayerPrefs.GetInt("vibracija") == 0)
			{
				TextZaVibraciju.text = "ON";
				TextZaVibracijuIspod.text = "ON";
				PlayerPrefs.SetInt("vibracija", 1);
				SkriptaZaStevuHealthItd.vibracija = true;
			}
	}
	
	/// <summary>
	/// Flips zvuci between 1 and 0, then sends Zvuci to KontrolerGO, even when the stored value was
	/// neither and nothing changed.
	/// </summary>
	void ToglujSound ()
	{
		
		if (PlayerPrefs.GetInt("zvuci") == 1)
			{
				TextZaZvucneEfekte.text = "OFF";
				TextZaZvucneEfekteIspod.text = "OFF";
				PlayerPrefs.SetInt("zvuci", 0);
							
			}else if (PlayerPrefs.GetInt("zvuci") == 0)
			{
				TextZaZvucneEfekte.text = "ON";
				TextZaZvucneEfekteIspod.text = "ON";
				PlayerPrefs.SetInt("zvuci", 1);
			}
	
		KontrolerGO.SendMessage("Zvuci");
		
	}
	
	/// <summary>
	/// Steps the stored music value down and wraps around: 2 goes to 1 (theme 2), 1 goes to 0 (off)
	/// and 0 goes back to 2 (theme 1). Muzika is sent to KontrolerGO after the write.
	/// </summary>
	void ToglujMuziku ()
	{
		
		if (PlayerPrefs.GetInt("muzika") == 2)
			{
				PlayerPrefs.SetInt("muzika",1);
				TextZaMuziku.text = "theme 2";
				TextZaMuzikuIspod.text = "theme 2";
			}else if (PlayerPrefs.GetInt("muzika") == 1)
			{
				PlayerPrefs.SetInt("muzika",0);
				TextZaMuziku.text = "off";
				TextZaMuzikuIspod.text = "off";
			}else if (PlayerPrefs.GetInt("muzika") == 0)
			{
				PlayerPrefs.SetInt("muzika",2);
				TextZaMuziku.text = "theme 1";
				TextZaMuzikuIspod.text = "theme 1";
			}
		
		KontrolerGO.SendMessage("Muzika");
	}
	
	/// <summary>
	/// Hides all seven dark copies; runs on every release and on Escape.
	/// </summary>
	void DeaktivirajTamne ()
	{
		TamnoDugmeGoogle.SetActive(false);
		TamnoLogInFacebook.SetActive(false);
		TamnoDugmePlayFromMissions.SetActive(false);
		TamnoDugmeBackToMenu.SetActive(false);
		TamnoMusic.SetActive(false);
		TamnoSound.SetActive(false);
		TamnoVibr.SetActive(false);
		
	}
	
	void KupovinaRanijeObavljena ()
	{
		HolderZaDugmeRestore.SetActive(false);
	}
	
	/// <summary>
	/// These four handlers only change the login labels, using the same texts Start picks for each
	/// login state.
	/// </summary>
	void IzlogovaoSePaPromeniTextNaDugme()
	{
		LogInLogOut.text = "LogIn";
		LogInLogOutIspod.text = "LogIn";
	}
	
	void LogovaoSePaPromeniTextNaDugme()
	{
		LogInLogOut.text = "Log Out";
		LogInLogOutIspod.text = "Log Out";
	}
	
	void IzlogovaoSeSaFacebooka()
	{
		LoginFacebook.text = "Login";
		LoginIspodFacebook.text = "Login";
	}
	
	void LogovaoSeNaFacebook()
	{
		LoginFacebook.text = "Log out";
		LoginIspodFacebook.text = "Log out";
	}

		
}
