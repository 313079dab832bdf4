/*
 * Drives menus and gameplay from a Moga controller by polling it each frame. Awake copies the
 * player-one button codes and axis names from a Moga_ControllerManager found by object name, and
 * Update keeps the static moga flag in step with the connection. PromeniStanje sets the screen
 * number stanjeOpste, resets every per-screen cursor to 0 and lights the matching first highlight.
 * The D-pad and stick handlers then move one highlight at a time within that screen, and the A, B
 * and Start handlers call the click method tied to the highlighted cursor. In screen 4 the
 * controller instead steers Glavna through idiMoga.
 */
using UnityEngine;

public class MogaDrugaScena : MonoBehaviour
{
	/// <summary>
	/// Only elements 0 to 2 are touched: they are hidden while a controller is connected and shown
	/// again by PromeniStanje without one, so the array needs at least three entries.
	/// </summary>
	public UnityEngine.GameObject[] HUD;

	public GameObject OKAchDugme; 

	/// <summary>
	/// One cursor per screen, naming which highlight is lit; PromeniStanje sets all of them to 0 so
	/// they agree with the Ukljuci* methods, which light element 0.
	/// </summary>
	int stanjePauza, stanjeMissions, stanjeMissionsPauza, stanjeTabla, stanjeZadnji;

	/// <summary>
	/// Each array holds one highlight object per cursor value: dugmiciZadnji and DugmiciMissions
	/// are indexed 0 to 2, the other two 0 to 1.
	/// </summary>
	public GameObject[] dugmiciZadnji, dugmiciContinueTabla, DugmiciMissions, DugmiciMissionsPocetak;

	/// <summary>
	/// Indexed 0 to 7 by stanjePauza, so it needs at least eight entries: 0 to 3 form a row walked
	/// by left and right, 4 to 7 a column walked by up and down.
	/// </summary>
	public GameObject[] DugmiciPauza;
	public GameObject MissionsGame, MissionsGameNaPocetak;

	public GameObject PauzaGame;

	public KrajIStatistika AchIKraj;
	public SkriptaZaContinue SkriptaTabla;
	public SettingsSkripta1 missionsScript;
	public SettingsSkripta2 missionsScriptPocetak;
	public SkriptaZaPauzu pauzaScript;

	/// <summary>
	/// True only while a controller is connected and stanjeOpste is 4; it lets MogaControls call
	/// Glavna.idiMoga every frame.
	/// </summary>
	public bool drugascena;
	/// <summary>
	/// adole is true while A is held. Each poceo direction flag stays true from key down to key up,
	/// so the stick does not repeat a step the held D-pad already made; poceoAnalog limits the
	/// stick to one step per push.
	/// </summary>
	bool adole, poceoLevo, poceoDesno, poceoGore, poceoDole, poceoDPad, poceoAnalog;

	public glavna_skripta Glavna;
	/// <summary>
	/// Static, so every instance sees the same value; Awake clears it and Update keeps it matching
	/// isControllerConnected.
	/// </summary>
	public static bool moga = false;

    private Moga_ControllerManager mogaControllerManager; // Reference to the Moga_ControllerManager
    private GameObject mogaControllerObject;

	// Buttons
	private KeyCode 
	aButtonKeyCode, 
	bButtonKeyCode, 
	xButtonKeyCode, 
	yButtonKeyCode;
	
	private KeyCode 
	l1ButtonKeyCode, 
	r1ButtonKeyCode;
	
	private KeyCode 
	selectButtonKeyCode, 
	startButtonKeyCode;
	
	private KeyCode 
	l3ButtonKeyCode, 
	r3ButtonKeyCode;

	private KeyCode 
	l2ButtonKeyCode, 
	r2ButtonKeyCode;
	
	private KeyCode 
	upButtonKeyCode,
	downButtonKeyCode,
	leftButtonKeyCode,
	rightButtonKeyCode;
	
	// Axes
	private string controllerHorizontal, controllerVertical, controllerLookHorizontal, controllerLookVertical, controllerL2, controllerR2;
 	
 	
 	/// <summary>
 	/// Screen number, -1 until PromeniStanje runs; values 1 to 8 select branches in the button and
 	/// direction handlers.
 	/// </summary>
 	int stanjeOpste = -1;

    /// <summary>
    /// With a controller, the HUD is hidden and the new screen's first highlight lit; without one,
    /// every highlight goes and the HUD returns unless MissionsGame, MissionsGameNaPocetak or
    /// PauzaGame is still active in the hierarchy.
    /// </summary>
    private void PromeniStanje(int p){
    	Debug.Log("Promeni Stanje Na "+p);
    	stanjeOpste = p;
    	stanjePauza = 0;
    	stanjeMissions = 0;
    	stanjeMissionsPauza = 0;
    	stanjeZadnji = 0;
    	stanjeTabla = 0;
    	if(moga){
    		for(int i = 0;i<3;i++){
    			HUD[i].SetActive(false);
    		}
    		// Screen 4 sets drugascena and clears the highlights of screens 2, 3 and 5, leaving no
    		// cursor visible during steering.
    		if(stanjeOpste == 4){
    			drugascena = true;
    			for(int i = 0;i<3;i++){
    			HUD[i].SetActive(false);
    			}
    			IskjuciPauzu();
    			IskljuciMissions();
    			IskljuciMissionsPocetak();
    		} else{
    			drugascena = false;
		    	// Any screen other than 4 clears drugascena; screens 5 and 6 only light their own
		    	// first entry, 7 shows OKAchDugme, and 8 hides it before lighting
		    	// dugmiciZadnji[0].
		    	if(stanjeOpste == 2){
		    		UkljuciMissions();
		    		IskjuciPauzu();
		    	} else if(stanjeOpste == 3){
		    		UkljuciPauzu();
		    		IskljuciMissions();
		    		IskljuciMissionsPocetak();
		    	} else if(stanjeOpste == 5){
		    		UkljuciMissionsPocetak();
		    	} else if(stanjeOpste == 6){
		    		Ukljucitablu();
		    	} else if(stanjeOpste == 7){
		    		OKAchDugme.SetActive(true);
		    	} else if(stanjeOpste == 8){
		    		OKAchDugme.SetActive(false);
		    		UkljuciZadnji();
		    	}
		    }
	    } else{
    		// Reached on disconnect through PromeniStanje(-1), so no highlight stays visible once
    		// the controller is gone.
    		IskljuciSve();
    		if(!MissionsGame.activeInHierarchy && !MissionsGameNaPocetak.activeInHierarchy && !PauzaGame.activeInHierarchy){
	    		for(int i = 0;i<3;i++){
	    			HUD[i].SetActive(true);
	    		}
	    	}
    	}
    }

    /// <summary>
    /// Hides every highlight set and OKAchDugme.
    /// </summary>
    private void IskljuciSve(){
    	IskljuciZadnji();
    	Iskljucitablu();
    	IskljuciMissions();
    	IskljuciMissionsPocetak();
    	IskjuciPauzu();
    	OKAchDugme.SetActive(false);
    }

    /// <summary>
    /// Each Ukljuci method lights element 0 and hides the others, matching a cursor of 0; each
    /// Iskljuci method hides all of its set.
    /// </summary>
    private void UkljuciZadnji(){
		dugmiciZadnji[0].SetActive(true);
		dugmiciZadnji[1].SetActive(false);
		dugmiciZadnji[2].SetActive(false);
	}
	private void IskljuciZadnji(){
		dugmiciZadnji[0].SetActive(false);
		dugmiciZadnji[1].SetActive(false);
		dugmiciZadnji[2].SetActive(false);
	}

	private void Ukljucitablu(){
		dugmiciContinueTabla[0].SetActive(true);
		dugmiciContinueTabla[1].SetActive(false);
	}
	private void Iskljucitablu(){
		dugmiciContinueTabla[0].SetActive(false);
		dugmiciContinueTabla[1].SetActive(false);
	}

	private void UkljuciMissionsPocetak(){
		DugmiciMissionsPocetak[0].SetActive(true);
		DugmiciMissionsPocetak[1].SetActive(false);
	}
	private void IskljuciMissionsPocetak(){
		DugmiciMissionsPocetak[0].SetActive(false);
		DugmiciMissionsPocetak[1].SetActive(false);
	}

	private void UkljuciMissions(){
		DugmiciMissions[0].SetActive(true);
		DugmiciMissions[1].SetActive(false);
		DugmiciMissions[2].SetActive(false);
	}
	private void IskljuciMissions(){
		DugmiciMissions[0].SetActive(false);
		DugmiciMissions[1].SetActive(false);
		DugmiciMissions[2].SetActive(false);
	}

	/// <summary>
	/// Loops over the whole array rather than fixed indices, so any extra entries are hidden too.
	/// </summary>
	private void UkljuciPauzu(){
		DugmiciPauza[0].SetActive(true);
    	for(int i = 1;i<DugmiciPauza.Length;i++){
    		DugmiciPauza[i].SetActive(false);
    	}
	}
	private void IskjuciPauzu(){
    	for(int i = 0;i<DugmiciPauza.Length;i++){
    		DugmiciPauza[i].SetActive(false);
    	}
	}

	private void UkljuciGameplay(){
	}

	private void IskljuciGameplay(){
	}

	/// <summary>
	/// Copies the manager's player-one axis names and key codes into the fields MogaControls reads;
	/// if the named object or its component is absent, those fields keep their defaults.
	/// </summary>
	private void Awake()
    {
        moga = false;

        mogaControllerObject = GameObject.Find("MogaControllerManager");

		if(mogaControllerObject != null) {
            mogaControllerManager = mogaControllerObject.GetComponent<Moga_ControllerManager>();
            if(mogaControllerManager != null){
            	Debug.Log("######################## Napravio MOGU");
            	// Asign Input Axes  
		        controllerHorizontal = mogaControllerManager.p1AxisHorizontal;
		        controllerVertical = mogaControllerManager.p1AxisVertical;
		        controllerLookHorizontal = mogaControllerManager.p1AxisLookHorizontal;
		        controllerLookVertical = mogaControllerManager.p1AxisLookVertical;
		        
		        controllerL2 = mogaControllerManager.p1AxisL2;
		        controllerR2 = mogaControllerManager.p1AxisR2;
		    
		    	// Assign Input Buttons 
				aButtonKeyCode = mogaControllerManager.p1ButtonA;
		    	bButtonKeyCode = mogaControllerManager.p1ButtonB;
		    	xButtonKeyCode = mogaControllerManager.p1ButtonX;
		    	yButtonKeyCode = mogaControllerManager.p1ButtonY;
		        
		        l1ButtonKeyCode = mogaControllerManager.p1ButtonL1;
		        r1ButtonKeyCode = mogaControllerManager.p1ButtonR1;
		        
		        upButtonKeyCode = mogaControllerManager.p1ButtonDPadUp;
		        downButtonKeyCode = mogaControllerManager.p1ButtonDPadDown;
		        leftButtonKeyCode = mogaControllerManager.p1ButtonDPadLeft;
		        rightButtonKeyCode = mogaControllerManager.p1ButtonDPadRight;
		        
		        selectButtonKeyCode = mogaControllerManager.p1ButtonSelect;
		        startButtonKeyCode = mogaControllerManager.p1ButtonStart;
		        
		        l3ButtonKeyCode = mogaControllerManager.p1ButtonL3;
		        r3ButtonKeyCode = mogaControllerManager.p1ButtonR3;
		        
		        l2ButtonKeyCode = mogaControllerManager.p1ButtonL2;
		        r2ButtonKeyCode = mogaControllerManager.p1ButtonR2;
	        }
	    }
		 	
			// Sets moga immediately when a controller is already connected, so the first Update
			// does not log it as a new connection.
			if (mogaControllerManager.isControllerConnected() && !moga) {
				moga = true;
			}
			 
		
	}

    /// <summary>
    /// Input is read only while connected. A disconnect moves to screen -1, which removes
    /// highlights and restores the HUD; a new connection does not call PromeniStanje, so highlights
    /// appear only at the next screen change.
    /// </summary>
    void Update(){
    	if (mogaControllerManager.isControllerConnected()) {
			
			if (!moga) {
				moga = true;
				Debug.Log("######################## MOGA je povezana");
			}
			
			MogaControls();
		} else {
			
			if (moga) {
				moga = false;
				Debug.Log("######################## MOGA je diskonektovana");
				PromeniStanje(-1);
			}
		}
    }

    /// <summary>
    /// Runs the click tied to the current screen and cursor. In screen 3, cursors 0 and 7 both call
    /// ResumeClick. In screen 5 the cursor is ignored and A always leaves for screen 4.
    /// </summary>
    private void ADugmePritisnuto() {
    	if(stanjeOpste == 1){
    		Glavna.KlikNaDemo();
    	} else if(stanjeOpste == 2){
    		if(stanjeMissions == 0){
    			missionsScript.HomeClick();
    		} else if(stanjeMissions == 1){
    			missionsScript.ResumeClick();
    		} else if(stanjeMissions == 2){
    			missionsScript.XClick();
    		}
    	} else if(stanjeOpste == 3){
    		if(stanjePauza == 0 || stanjePauza == 7){
    			pauzaScript.ResumeClick();
    		} else if(stanjePauza == 1){
    			pauzaScript.RestartClick();
    		} else if(stanjePauza == 2){
    			pauzaScript.MissionsClick();
    		} else if(stanjePauza == 3){
    			pauzaScript.HomeClick();
    		} else if(stanjePauza == 4){
    			pauzaScript.VibClick();
    		} else if(stanjePauza == 5){
    			pauzaScript.SoundClick();
    		} else if(stanjePauza == 6){
    			pauzaScript.MusicClick();
    		} else if(stanjePauza == 7){
    			pauzaScript.XClick();
    		}
    	} else if(stanjeOpste == 5){
			// Time.timeScale goes back to 1 before switching, so screen 4 runs at normal speed.
			Time.timeScale = 1;
			MissionsGameNaPocetak.SetActive(false);
			PromeniStanje(4);
    	}else if(stanjeOpste == 6){
    		if(stanjeTabla == 0){
    			SkriptaTabla.NastaviClick();
    		} else if(stanjeTabla == 1){
    			SkriptaTabla.ZavrshiClick();
    		}
    	} else if(stanjeOpste == 7){
    		AchIKraj.OkClick();
    	} else if(stanjeOpste == 8){
    		if(stanjeZadnji == 0){
    			AchIKraj.PlayAgainClick();
    		} else if(stanjeZadnji == 1){
    			AchIKraj.TopClick();
    		} else if(stanjeZadnji == 2){
    			AchIKraj.HomeClick();
    		}
    	}
    }
    /// <summary>
    /// B handles only screens 1, 3 and 5, each like the matching A case with cursor 0; every other
    /// screen ignores it.
    /// </summary>
    private void BDugmePritisnuto() {
    	if(stanjeOpste == 1){
    		Glavna.KlikNaDemo();
    	} else if(stanjeOpste == 3){
    		pauzaScript.ResumeClick();
    	} else if(stanjeOpste == 5){
			Time.timeScale = 1;
			MissionsGameNaPocetak.SetActive(false);
			PromeniStanje(4);
    	}
    }
    /// <summary>
    /// Start calls pauzaScript.PozoviPauzu from screen 4 and resumes from screen 3.
    /// </summary>
    private void StartDugmePritisnuto() {
    	if(stanjeOpste == 4){//pozovi pauzu
    		pauzaScript.PozoviPauzu();
    	} else if(stanjeOpste == 3){
    		pauzaScript.ResumeClick();
    	}
    }
    /// <summary>
    /// In screen 3 any cursor in the row 0 to 3 jumps to 4, then up steps 4 to 7 and stops there.
    /// In screen 2 cursors 0 and 1 both go to 2. Example: pause cursor 2, up gives 4, and down from
    /// 4 gives 0, not 2.
    /// </summary>
    private void naGore() {
    	if(stanjeOpste == 2){
    		if(stanjeMissions == 0 || stanjeMissions == 1){
    			stanjeMissions = 2;
				DugmiciMissions[0].SetActive(false);
    			DugmiciMissions[1].SetActive(false);
    			DugmiciMissions[2].SetActive(true);
    		}
    	} else if(stanjeOpste == 3){
    		if(stanjePauza < 4){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 4;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		} else if(stanjePauza == 4){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 5;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		} else if(stanjePauza == 5){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 6;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		} else if(stanjePauza == 6){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 7;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		}
    	} else if(stanjeOpste == 5){
    		if(stanjeMissionsPauza == 0){
		    	DugmiciMissionsPocetak[0].SetActive(false);
		    	stanjeMissionsPauza = 1;
				DugmiciMissionsPocetak[1].SetActive(true);
		    }
    	} else if(stanjeOpste == 6){
    		if(stanjeTabla == 1){
		    	dugmiciContinueTabla[1].SetActive(false);
		    	stanjeTabla = 0;
				dugmiciContinueTabla[0].SetActive(true);
		    }
    	}
    }
    /// <summary>
    /// Reverses naGore: screen 3 steps 7, 6, 5, 4 then 0; screen 2 goes from 2 to 1; screens 5 and
    /// 6 flip between their two entries.
    /// </summary>
    private void naDole() {
    	if(stanjeOpste == 2){
    		if(stanjeMissions == 2){
    			stanjeMissions = 1;
				DugmiciMissions[0].SetActive(false);
    			DugmiciMissions[2].SetActive(false);
    			DugmiciMissions[1].SetActive(true);
    		}
    	} else if(stanjeOpste == 3){
    		if(stanjePauza == 4){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 0;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		} else if(stanjePauza == 5){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 4;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		} else if(stanjePauza == 6){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 5;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		} else if(stanjePauza == 7){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 6;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		}
    	} else if(stanjeOpste == 5){
    		if(stanjeMissionsPauza == 1){
		    	DugmiciMissionsPocetak[1].SetActive(false);
		    	stanjeMissionsPauza = 0;
				DugmiciMissionsPocetak[0].SetActive(true);
		    }
    	} else if(stanjeOpste == 6){
    		if(stanjeTabla == 0){
		    	dugmiciContinueTabla[0].SetActive(false);
		    	stanjeTabla = 1;
				dugmiciContinueTabla[1].SetActive(true);
		    }
    	}
    }
    /// <summary>
    /// Left raises the cursor along a row: screen 3 steps 0 to 3, screen 8 steps 0 to 2, screen 2
    /// goes from 1 to 0; at the row's end nothing changes.
    /// </summary>
    private void naLevo() {
    	if(stanjeOpste == 2){
    		if(stanjeMissions == 1){
    			stanjeMissions = 0;
    			DugmiciMissions[2].SetActive(false);
    			DugmiciMissions[1].SetActive(false);
    			DugmiciMissions[0].SetActive(true);
    		}
    	} else if(stanjeOpste == 3){
	    	if(stanjePauza == 0){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 1;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		} else if(stanjePauza == 1){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 2;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		} else if(stanjePauza == 2){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 3;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		}
		} else if(stanjeOpste == 8){
			if(stanjeZadnji == 0){
	    		dugmiciZadnji[stanjeZadnji].SetActive(false);
	    		stanjeZadnji = 1;
	    		dugmiciZadnji[stanjeZadnji].SetActive(true);
		    }else if(stanjeZadnji == 1){
		    	dugmiciZadnji[stanjeZadnji].SetActive(false);
		    	stanjeZadnji = 2;
		    	dugmiciZadnji[stanjeZadnji].SetActive(true);
		    }
		}	
    }
    /// <summary>
    /// Mirror of naLevo: screens 3 and 8 step back toward 0, and screen 2 goes from 0 to 1.
    /// </summary>
    private void naDesno() {
    	if(stanjeOpste == 2){
    		if(stanjeMissions == 0){
    			stanjeMissions = 1;
				DugmiciMissions[0].SetActive(false);
    			DugmiciMissions[2].SetActive(false);
    			DugmiciMissions[1].SetActive(true);
    		}
    	} else if(stanjeOpste == 3){
    		if(stanjePauza == 1){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 0;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		} else if(stanjePauza == 2){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 1;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		} else if(stanjePauza == 3){
    			DugmiciPauza[stanjePauza].SetActive(false);
    			stanjePauza = 2;
    			DugmiciPauza[stanjePauza].SetActive(true);
    		}
    	} else if(stanjeOpste == 8){
			if(stanjeZadnji == 2){
	    		dugmiciZadnji[stanjeZadnji].SetActive(false);
	    		stanjeZadnji = 1;
	    		dugmiciZadnji[stanjeZadnji].SetActive(true);
		    }else if(stanjeZadnji == 1){
		    	dugmiciZadnji[stanjeZadnji].SetActive(false);
		    	stanjeZadnji = 0;
		    	dugmiciZadnji[stanjeZadnji].SetActive(true);
		    }
		} 
    }

	/// <summary>
	/// Button-down events call the handlers; each D-pad direction acts only on its first down edge;
	/// the left stick acts as a D-pad until poceoAnalog is set, then in screen 4 as continuous
	/// steering.
	/// </summary>
	private void MogaControls() {
		if (Moga_Input.GetKeyDown(aButtonKeyCode)) {
			ADugmePritisnuto();
			adole = true;
		}
		if (Moga_Input.GetKeyUp(aButtonKeyCode)) {
			adole = false;
		}
		
		if (Moga_Input.GetKeyDown(bButtonKeyCode)) {
			BDugmePritisnuto();
		}
		
		if (Moga_Input.GetKeyDown(startButtonKeyCode)) {
			StartDugmePritisnuto();
		}
		
		if (Moga_Input.GetKeyUp(bButtonKeyCode)) {

		}
		
		if (Moga_Input.GetKeyDown(xButtonKeyCode)) {

		}
		if (Moga_Input.GetKeyUp(xButtonKeyCode)) {

		}
		
		if (Moga_Input.GetKeyDown(yButtonKeyCode)) {

		}
		if (Moga_Input.GetKeyUp(yButtonKeyCode)) {

		}
		
		if (Moga_Input.GetKeyDown(upButtonKeyCode)) {
			if(!poceoGore){
				poceoDPad = true;
				poceoGore = true;
				naGore();
			}
		}
		
		if (Moga_Input.GetKeyUp(upButtonKeyCode)) {
			poceoDPad = false;
			poceoGore = false;
		}
		
		if (Moga_Input.GetKeyDown(downButtonKeyCode)) {
			if(!poceoDole){
				poceoDPad = true;
				poceoDole = true;
				naDole();
			}
		}
		
		if (Moga_Input.GetKeyUp(downButtonKeyCode)) {
			poceoDPad = false;
			poceoDole = false;
		}
		
		if (Moga_Input.GetKeyDown(leftButtonKeyCode)) {
			if(!poceoLevo){
				poceoLevo = true;
				poceoDPad = true;
				naLevo();
			}
		}
		if (Moga_Input.GetKeyUp(leftButtonKeyCode)) {
			poceoLevo = false;
			poceoDPad = false;
		}
		
		if (Moga_Input.GetKeyDown(rightButtonKeyCode)) {
			if(!poceoDesno){
				poceoDesno = true;
				poceoDPad = true;
				naDesno();
			}
		}
		if (Moga_Input.GetKeyUp(rightButtonKeyCode)) {
			poceoDesno = false;
			poceoDPad = false;
		}
		
		// Both axes at exactly 0 rearm the stick. In screen 4, holding A with the stick centred
		// calls idiMoga(false, true, false) every frame.
		if (Moga_Input.GetAxis(controllerHorizontal) == 0 && Moga_Input.GetAxis(controllerVertical) == 0){
			poceoAnalog = false;
			if(drugascena && adole){
				Glavna.idiMoga(false,true,false);
			}
		} else{
			// The first push past a threshold makes one move and sets poceoAnalog; a push below
			// every threshold leaves it clear, so a later stronger push still counts. Example: x =
			// -0.7, y = 0 calls naLevo once; the next frame the same x goes to the steering
			// branch.
			if(!poceoAnalog){
				// Thresholds are 0.8 for positive values and -0.6 for negative ones, positive
				// vertical means down, and vertical is tested first, so a stick at (0.9, 0.9)
				// moves down only.
				if (Moga_Input.GetAxis(controllerVertical) > 0.8f) {
					poceoAnalog = true;
					if(!poceoDole){
						naDole();
					}
				}
				else if (Moga_Input.GetAxis(controllerVertical) < -0.6f) {
					poceoAnalog = true;
					if(!poceoGore){
						naGore();
					}
				}
				else if (Moga_Input.GetAxis(controllerHorizontal) > 0.8f) {
					poceoAnalog = true;
					if(!poceoDesno){
						naDesno();
					}
				}
				else if (Moga_Input.GetAxis(controllerHorizontal) < -0.6f) {
					poceoAnalog = true;
					if(!poceoLevo){
						naLevo();
					}
				}
			} else if(drugascena){
				if (Moga_Input.GetAxis(controllerHorizontal) > 0.2f) {
					Glavna.idiMoga(false,adole,true);
				}
				else if (Moga_Input.GetAxis(controllerHorizontal) < -0.2f) {
					Glavna.idiMoga(true,adole,true);
				} 
			}
		}
		// A held D-pad left or right steers every frame in screen 4 while the stick is not
		// engaged; left wins when both are held.
		if(poceoLevo && drugascena && !poceoAnalog){
			Glavna.idiMoga(true,adole,true);
		}else if(poceoDesno && drugascena && !poceoAnalog){
			Glavna.idiMoga(false,adole,true);
		}
	}
}
