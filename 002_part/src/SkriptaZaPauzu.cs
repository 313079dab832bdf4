/*
 * Controls the in-game pause menu and its vibration, sound and music settings. Start shows the
 * saved settings in paired text meshes, and the Togluj methods cycle, save and report them. A
 * pause can start from Escape, a touch on the pause button, PozoviPauzu or OnApplicationPause. The
 * Pauza coroutine hides the controls, plays the menu animation at a slowed time scale and then
 * stops time. Resume undoes all of this, but not while Pauza is still running. Buttons darken on
 * touch begin and act on mouse release, and the public Click methods are direct entry points to
 * the same actions.
 */
using UnityEngine;
using System.Collections;

public class SkriptaZaPauzu : MonoBehaviour {

	/// <summary>
	/// True while Pauza is running; Resume ignores calls until it clears.
	/// </summary>
	private bool pauziranjeUToku;
	public Camera kamera;
	public GameObject pausedugme,levodugme,desnooodugme,pucajdugme,Splash1,Splash2,Splash3;
	public GameObject pausemenu,resumedugme,restartdugme,mainmenudugme,settingsdugme,iksic, tamnoResume,tamnoMainMeni,tamnoSettings,tamnoRestart,glavnaskripta,gameOver,pozadinaZaPauzu,Game,Kraj,Missions;
	public TextMesh TextZaVibraciju,TextZaVibracijuIspod,TextZaZvucneEfekte,TextZaZvucneEfekteIspod,TextZaMuziku,TextZaMuzikuIspod;

	public GameObject  DugmeMusic,DugmeSound,DugmeVibration,TamnoMusic,TamnoSound,TamnoVibr;
	public AudioSource Dugmence;
	/// <summary>
	/// Handles Escape presses while the pause background is shown. The first press only sends
	/// ObustaviReklame and sets 1. The second also resumes and resets to 0.
	/// </summary>
	private int stanje;
	private int tempo;
	// Use this for initialization
	void Start () {
		// Only the values 0 and 1 are handled. Any other value leaves the scene text and the
		// static flag as they were, and the same holds for "zvuci".
		if(PlayerPrefs.GetInt("vibracija")==0){
			TextZaVibraciju.text="OFF";
			TextZaVibracijuIspod.text="OFF";
			SkriptaZaStevuHealthItd.vibracija=false;
		}else if(PlayerPrefs.GetInt("vibracija")==1){
			TextZaVibraciju.text="ON";
			TextZaVibracijuIspod.text="ON";
			SkriptaZaStevuHealthItd.vibracija=true;
		}

		if(PlayerPrefs.GetInt("zvuci")==0){
			TextZaZvucneEfekte.text="OFF";
			TextZaZvucneEfekteIspod.text="OFF";
			Dugmence.volume=0;
		}else if(PlayerPrefs.GetInt("zvuci")==1){
			TextZaZvucneEfekte.text="ON";
			TextZaZvucneEfekteIspod.text="ON";
			Dugmence.volume=1;
		}

		// Music has three saved values: 2 shows theme 1, 1 shows theme 2, and 0 shows off.
		if(PlayerPrefs.GetInt("muzika")==2){
			TextZaMuziku.text="theme 1";
			TextZaMuzikuIspod.text="theme 1";
		}else if(PlayerPrefs.GetInt("muzika")==1){
			TextZaMuziku.text="theme 2";
			TextZaMuzikuIspod.text="theme 2";
		}else if(PlayerPrefs.GetInt("muzika")==0){
			TextZaMuziku.text="off";
			TextZaMuzikuIspod.text="off";
		}
	}

	/// <summary>
	/// Each call reads before it writes, so 1 becomes 0 and 0 becomes 1. Any other stored value
	/// makes the call do nothing.
	/// </summary>
	public void ToglujVibraciju(){
		if(PlayerPrefs.GetInt("vibracija")==1){
			TextZaVibraciju.text="OFF";
			TextZaVibracijuIspod.text="OFF";
			PlayerPrefs.SetInt("vibracija",0);
			SkriptaZaStevuHealthItd.vibracija=false;
		}else if(PlayerPrefs.GetInt("vibracija")==0){
			TextZaVibraciju.text="ON";
			TextZaVibracijuIspod.text="ON";
			PlayerPrefs.SetInt("vibracija",1);
			SkriptaZaStevuHealthItd.vibracija=true;
		}
	}

	public void ToglujSound(){
		if(PlayerPrefs.GetInt("zvuci")==1){
			TextZaZvucneEfekte.text="OFF";
			TextZaZvucneEfekteIspod.text="OFF";
			PlayerPrefs.SetInt("zvuci",0);
			Dugmence.volume=0;
		}else if(PlayerPrefs.GetInt("zvuci")==0){
			TextZaZvucneEfekte.text="ON";
			TextZaZvucneEfekteIspod.text="ON";
			PlayerPrefs.SetInt("zvuci",1);
			Dugmence.volume=1;
		}
		// The message is sent after the new value is saved.
		glavnaskripta.SendMessage("ProveriZvuke");
	}

	/// <summary>
	/// Cycles 2 → 1 → 0 → 2, which is theme 1 → theme 2 → off → theme 1.
	/// </summary>
	public void ToglujMuziku(){
		if(PlayerPrefs.GetInt("muzika")==2){
			TextZaMuziku.text="theme 2";
			TextZaMuzikuIspod.text="theme 2";
			PlayerPrefs.SetInt("muzika",1);
		}else if(PlayerPrefs.GetInt("muzika")==1){
			TextZaMuziku.text="off";
			TextZaMuzikuIspod.text="off";
			PlayerPrefs.SetInt("muzika",0);
		}else if(PlayerPrefs.GetInt("muzika")==0){
			TextZaMuziku.text="theme 1";
			TextZaMuzikuIspod.text="theme 1";
			PlayerPrefs.SetInt("muzika",2);
		}
		glavnaskripta.SendMessage("ProveriMuziku");
	}

	/// <summary>
	/// Each Click handler plays the click sound if Kontroler.soundon is set, then calls the same
	/// action as the raycast path.
	/// </summary>
	public void ResumeClick(){
		if(Kontroler.soundon) Dugmence.Play();
		Resume();
	}

	public void RestartClick(){
		if(Kontroler.soundon) Dugmence.Play();
		Restart();
	}

	public void MissionsClick(){
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",2);
		if(Kontroler.soundon) Dugmence.Play();
		pausemenu.SetActive(false);
		Missions.SetActive(true);
	}

	public void HomeClick(){
		if(Kontroler.soundon) Dugmence.Play();
		MainMeni();
	}

	public void VibClick(){
		if(Kontroler.soundon) Dugmence.Play();
		ToglujVibraciju();
	}
	public void SoundClick(){
		if(Kontroler.soundon) Dugmence.Play();
		ToglujSound();
	}
	public void MusicClick(){
		if(Kontroler.soundon) Dugmence.Play();
		ToglujMuziku();
	}
	
	public void XClick(){
		if(Kontroler.soundon) Dugmence.Play();
		Resume();
	}

	// Update is called once per frame
	void Update () {
		// Escape is ignored while Missions is shown. It opens the pause only when the game is not
		// over and the time scale is above 0.1, which rules out the 0.01 used while the menu
		// opens. Otherwise, with the pause background up, it goes through stanje.
		if(Input.GetKeyUp(KeyCode.Escape)&&!Missions.activeSelf){
			if(!gameOver.activeSelf&&Time.timeScale>0.1f){
				// Pauza sends state 3 too, so this path sends it twice.
				GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",3);
				StartCoroutine(Pauza());
			}else if(pozadinaZaPauzu.activeSelf){
				if(stanje==0){
					Game.SendMessage("ObustaviReklame");
					stanje=1;
				}else if(stanje==1){
					Game.SendMessage("ObustaviReklame");
					Resume();
					stanje=0;
				}
			}
		}
		

		// Touches only darken buttons, once as they begin; actions run on mouse-up, which Unity
		// also raises for the first touch.
		for(int i=0;i<Input.touchCount;i++){
			Ray ray=kamera.ScreenPointToRay(Input.GetTouch(i).position);
			RaycastHit hit;
			if(Input.GetTouch(i).phase==TouchPhase.Began && Physics.Raycast(ray,out hit)){
				if(hit.transform==pausedugme.transform){
					if(Kontroler.soundon) Dugmence.Play();
					// Unlike the other buttons, the pause button acts on touch begin rather than
					// on release, and only when the game is not over and time is not stopped.
					if(!gameOver.activeSelf && Time.timeScale!=0){
						StartCoroutine(Pauza());
					}
				}else if(hit.transform==resumedugme.transform){
					if(Kontroler.soundon) Dugmence.Play();
					tamnoResume.SetActive(true);
				}else if(hit.transform==mainmenudugme.transform){
					if(Kontroler.soundon) Dugmence.Play();
					tamnoMainMeni.SetActive(true);
				}else if(hit.transform==settingsdugme.transform){
					if(Kontroler.soundon) Dugmence.Play();
					tamnoSettings.SetActive(true);
				}else if(hit.transform==restartdugme.transform){
					if(Kontroler.soundon) Dugmence.Play();
					tamnoRestart.SetActive(true);
				}else if(hit.transform==DugmeMusic.transform){
					if(Kontroler.soundon) Dugmence.Play();
					TamnoMusic.SetActive(true);
				}else if(hit.transform==DugmeSound.transform){
					if(Kontroler.soundon) Dugmence.Play();
					TamnoSound.SetActive(true);
				}else if(hit.transform==DugmeVibration.transform){
					if(Kontroler.soundon) Dugmence.Play();
					TamnoVibr.SetActive(true);
				}
			}
		}
		
		if(Input.GetMouseButtonUp(0)){
			// All darkened copies are cleared on every release, before the hit test.
			OnemoguciTamne();
			Ray ray=kamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit)){
				if(hit.transform==iksic.transform ){
					Resume();
				}else if(hit.transform==resumedugme.transform){				
					Resume();
				}else if(hit.transform==mainmenudugme.transform){
					MainMeni();
				}else if(hit.transform==settingsdugme.transform){
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",2);
					pausemenu.SetActive(false);
					Missions.SetActive(true);
				}else if(hit.transform==restartdugme.transform){
					Restart();
				}else if(hit.transform==DugmeMusic.transform){
					ToglujMuziku();
				}else if(hit.transform==DugmeSound.transform){
					ToglujSound();
				}else if(hit.transform==DugmeVibration.transform){
					ToglujVibraciju();
				}
			}
		}
			return;
	}

	private void Restart(){
		glavnaskripta.SendMessage("RestartIzPauze");
	}

	private void MainMeni(){
		glavnaskripta.SendMessage("NatragUglavniMeni");
	}

	private void OnemoguciTamne(){
		tamnoResume.SetActive(false);
		tamnoMainMeni.SetActive(false);
		tamnoSettings.SetActive(false);
		tamnoRestart.SetActive(false);
		TamnoSound.SetActive(false);
		TamnoMusic.SetActive(false);
		TamnoVibr.SetActive(false);
	}

	public void PozoviPauzu(){
		StartCoroutine(Pauza());
	}
	private IEnumerator Pauza(){
		pauziranjeUToku=true;
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",3);
		Vector3 pausepozicija=pausemenu.transform.position;
		// The menu's x is set to -24, keeping y and z, before it is shown and animated.
		pausemenu.transform.position=new Vector3(-24,pausepozicija.y,pausepozicija.z);
		pausedugme.SetActive(false);
		levodugme.SetActive(false);
		pucajdugme.SetActive(false);
		desnooodugme.SetActive(false);
		glavnaskripta.SendMessage("UsoUPauzu");
		Splash1.SetActive(false);
		Splash2.SetActive(false);
		Splash3.SetActive(false);
		// The time scale is 0.01, not 0, so the scaled wait below can finish: 0.004 s scaled takes
		// about 0.4 s of real time. The animation speed of 100 × 0.01 plays it at about normal
		// pace.
		Time.timeScale=0.01f;
		
		pausemenu.SetActive(true);
		pausemenu.animation["dolazi"].speed=100;
		
		pausemenu.animation.Play("dolazi");
		yield return new WaitForSeconds(0.004f);
		
		resumedugme.SetActive(true);
		restartdugme.SetActive(true);
		mainmenudugme.SetActive(true);
		// Time stops fully only after the buttons and background are up.
		Time.timeScale=0;
		pozadinaZaPauzu.SetActive(true);
		Resources.UnloadUnusedAssets();
		pauziranjeUToku=false;
	}

	private void Resume(){
		// A call during the opening is dropped, not queued.
		if(!pauziranjeUToku){
			GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",4);
			Resources.UnloadUnusedAssets();
			glavnaskripta.SendMessage("NastaviIzPauze");
			// Movement, fire and pause controls return only if Kraj is inactive.
			if(!Kraj.activeSelf){
				pausedugme.SetActive(true);
				levodugme.SetActive(true);
				pucajdugme.SetActive(true);
				desnooodugme.SetActive(true);			
			}
			resumedugme.SetActive(false);
			restartdugme.SetActive(false);
			mainmenudugme.SetActive(false);
			pausemenu.SetActive(false);
			pozadinaZaPauzu.SetActive(false);
			Time.timeScale=1;
			Game.SendMessage("FlurryPauzaResume");
			Game.SendMessage("ObustaviReklame");
			// State 4 is sent both at the start and at the end of Resume.
			GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",4);
		}
	}


	private void OnApplicationPause(){
		// Applies the same steps as Pauza at once, with a time scale of 0 and no animation. It
		// runs only when the game is not over and time is running.
		if(!gameOver.activeSelf && Time.timeScale!=0){
			Debug.Log("uso u on app pause");
			// A pause still opening is stopped and finished here, so Resume is not ignored.
			StopAllCoroutines();
			pauziranjeUToku=false;
			Time.timeScale=0.0f;
			pausemenu.SetActive(true);
			GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",3);
			Vector3 pausepozicija=pausemenu.transform.position;
			pausemenu.transform.position=new Vector3(-24,pausepozicija.y,pausepozicija.z);
			pausedugme.SetActive(false);
			levodugme.SetActive(false);
			pucajdugme.SetActive(false);
			desnooodugme.SetActive(false);
			Splash1.SetActive(false);
			Splash2.SetActive(false);
			Splash3.SetActive(false);
			resumedugme.SetActive(true);
			restartdugme.SetActive(true);
			mainmenudugme.SetActive(true);
			// Every object tagged "box" is destroyed when the app is paused.
			GameObject [] pucnjevi=GameObject.FindGameObjectsWithTag("box");
			int br=pucnjevi.Length;
			for(int i=0;i<pucnjevi.Length;i++){
				Destroy(pucnjevi[i]);
			}
			pucnjevi=new GameObject[br];
			pozadinaZaPauzu.SetActive(true);
			Debug.Log("pozicija pozadine je : " + pozadinaZaPauzu.transform.position.ToString());
			glavnaskripta.SendMessage("UsoUPauzu");
			SkriptaZaStevuHealthItd.napadnut=false;
		}
	}
}
