/*
 * Drives menu navigation from a connected gamepad. Update polls the controller manager each frame
 * and passes button and D-pad or stick events to naGore, naDole, naLevo, naDesno, ADugmePritisnuto
 * and BDugmePritisnuto. Those handlers read and write the static screen state stanjeOpste and a
 * cursor index for each screen, and move a highlight by deactivating one GameObject and activating
 * another. Confirm presses send a method name to the screen's own object through SendMessage.
 * PromeniStanje lets other code switch screens, and Awake must run before Update because it
 * supplies the manager and the key codes.
 */
using UnityEngine;

public class MOGANESTO : MonoBehaviour {

	public GameObject MogaHelp;

	/// <summary>
	/// Tracks whether A is held: set on A key-down and cleared on A key-up in MogaControls.
	/// </summary>
	bool adole = false;
	/// <summary>
	/// These direction latches are set on key-down and cleared on key-up, so a held D-pad direction
	/// moves the cursor once; the analog branch also checks them so the stick cannot repeat a move
	/// the held D-pad already made.
	/// </summary>
	bool poceoLevo = false; //DA LI JE LEVO POCELO
	bool poceoDesno = false; //DA LI JE DESNO POCELO
	/// <summary>
	/// When true, a controller disconnect in Update leaves the highlights as they are instead of
	/// calling UgasiSve.
	/// </summary>
	public bool drugascena; //da se iskljuci moga u drugoj sceni;

	public glavna_skripta Glavna;
	/// <summary>
	/// 0 highlights DugmeGoogleNotNow and 1 highlights DugmeGoogleSignIn; up and down toggle
	/// between them.
	/// </summary>
	int stanjeGoogle = 0;
	public GameObject GoogleEkran;
	public GameObject DugmeGoogleSignIn; 
	public GameObject DugmeGoogleNotNow; 

	public GameObject SettingsGame;
	public GameObject[] SettingsDugmici;
	/// <summary>
	/// Index into SettingsDugmici from 0 to 7, so the array needs at least eight elements; 0 to 3
	/// form a row moved with left and right, and 4 to 7 a chain moved with up and down.
	/// </summary>
	int stanjeSettings =0;

	public GameObject MissionsGame;
	/// <summary>
	/// Index into MissionsDugmici from 0 to 2, so the array needs at least three elements.
	/// </summary>
	int stanjeMissions =0;
	public GameObject[] MissionsDugmici;
	
	public GameObject RemoveDugme;
	public GameObject[] GlavniEkran;
	/// <summary>
	/// Index into GlavniEkran from 0 to 6, so the array needs at least seven elements; exactly one
	/// of them should be active at a time.
	/// </summary>
	int stanjeGlavniEkran = 0;
	
	public GameObject PrviEkran; //zbog fb
	public GameObject GlavniEkranGame;//play
	bool poceoDPad = false; //DA LI JE DPAD POCELO
	bool poceoAnalog = false; //DA LI JE ANALOG POCELO
	bool poceoGore = false; //DA LI JE GORE POCELO
	bool poceoDole = false; //DA LI JE DOLE POCELO
	/// <summary>
	/// 0 highlights MogaDugmeFace and 1 highlights MogaDugmeGuest.
	/// </summary>
	int stanjePrviEkran = 0;
	/// <summary>
	/// Static, so the current screen survives scene loads and is shared by every instance; the
	/// handlers also branch on 2 (missions), 3 (settings), 6 (watch) and 10 (help).
	/// </summary>
	static public int stanjeOpste = 0; //0-prv ekran, 1- glavni ekran, 4-google, 5-bg
	/// <summary>
	/// Awake resets this to false, so the first connected Update after a load treats the controller
	/// as new and redraws the highlight.
	/// </summary>
	static public bool moga = false;
	int stanjePozadine =0;
	public GameObject[] PozadineDugmici;
	public GameObject PozadineHolder;
	public GameObject WatchDugme;

	/// <summary>
	/// Static, so controller registration runs once per application run rather than once per scene
	/// load.
	/// </summary>
	public static bool PrviGame = true;

	public GameObject MogaDugmeGuest;
	public GameObject MogaDugmeFace;

	/// <summary>
	/// Hides the main, missions, settings, first-menu and sign-in highlights; the background and
	/// watch buttons are left as they are.
	/// </summary>
	void UgasiSve()
	{
		GasiGlavni();
		GasiMissions();
		GasiSettings();
		UgasiPrviMeni();
		GasiGoogle();
	}

	/// <summary>
	/// Puts the cursor back on the first item of screens 0 to 3; the other states are not handled
	/// here.
	/// </summary>
	void UpaliMogu()
	{
		if(stanjeOpste==0) 
		{
			UpaliPrviMeni();
			stanjePrviEkran=0;
		}
		else if (stanjeOpste ==1)
		{
			stanjeGlavniEkran =0;
			GlavniEkran[0].SetActive(true);
		}
		else if (stanjeOpste ==2)
		{
			stanjeMissions =0;
			MissionsDugmici[0].SetActive(true);
		}
		else if (stanjeOpste ==3)
		{
			stanjeSettings =0;
			SettingsDugmici[0].SetActive(true);
		}
	}

	/// <summary>
	/// Stores the new state, then, with a controller present, hides the other screens' highlights
	/// and lights the first item of the new one. For example, PromeniStanje(2) hides the sign-in,
	/// settings, first-menu, main and background buttons, sets stanjeMissions to 0 and activates
	/// MissionsDugmici[0]. State 6 only hides the backgrounds and shows WatchDugme, leaving the
	/// other highlights as they are.
	/// </summary>
	public void PromeniStanje(int stanje)
	{
		Debug.Log (stanje + " aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
		if (stanje == 10) {
			stanjeOpste = 0;
		} else {
			stanjeOpste = stanje;
		}
		if(moga)
		{
			if(stanjeOpste==0) 
			{	Debug.Log ("PROMENI STANJE " + stanjeOpste);
				GasiGoogle();
				GasiGlavni();
				GasiMissions();
				GasiSettings();
				GasiPozadine();
				UpaliPrviMeni();
				stanjePrviEkran=0;
			}
			else if (stanjeOpste ==1)
			{
				Debug.Log ("menja");
				GasiGoogle();
				UgasiMogaHelp();
				GasiMissions();
				GasiSettings();
				UgasiPrviMeni();
				GasiPozadine();
				GlavniEkran[0].SetActive(true);
				stanjeGlavniEkran =0;
			}
			else if (stanjeOpste ==2)
			{
				GasiGoogle();
				GasiSettings();
				UgasiPrviMeni();
				GasiGlavni();
				GasiPozadine();
				stanjeMissions =0;
				MissionsDugmici[0].SetActive(true);
			}
			else if (stanjeOpste ==3)
			{
				GasiGoogle();
				GasiGoogle();
				UgasiPrviMeni();
				GasiGlavni();
				GasiMissions();
				GasiPozadine();
				stanjeSettings =0;
				SettingsDugmici[0].SetActive(true);
			}
			else if (stanjeOpste ==4) //google
			{
				UgasiPrviMeni();
				GasiGlavni();
				GasiMissions();
				GasiSettings();
				GasiPozadine();
				// The sign-in screen always opens with the not-now option highlighted, which
				// matches stanjeGoogle being 0.
				stanjeGoogle = 0;
				DugmeGoogleNotNow.SetActive(true);
			}
			else if (stanjeOpste ==5) //BG
			{
				UgasiPrviMeni();
				GasiGlavni();
				GasiMissions();
				GasiSettings();
				stanjePozadine = 0;
				PozadineDugmici[0].SetActive(true);
			}
			else if (stanjeOpste ==6) //Watch
			{
				GasiPozadine();
				WatchDugme.SetActive(true);
			}
			else if(stanjeOpste ==10)
			{
				UpaliMogaHelp();
			}
		}
		else {
			Debug.Log("####################nema je moga");
			UgasiSve();}
	}

	void UpaliMogaHelp()
	{
		MogaHelp.SetActive (true);
	}

	void UgasiMogaHelp()
	{
		MogaHelp.SetActive (false);
	}
	
	/// <summary>
	/// Assigned in Awake. Update calls it every frame without a null check, so the scene needs an
	/// object named MogaControllerManager that carries this component.
	/// </summary>
	private Moga_ControllerManager mogaControllerManager;
	
	/// <summary>
	/// Axis names copied from the manager's player-one settings in Awake and read through
	/// Moga_Input.GetAxis in MogaControls.
	/// </summary>
	string controllerHorizontal;
	string controllerVertical;
	string controllerLookHorizontal;
	string controllerLookVertical;
	string controllerL2;
	string controllerR2;
	
	// Key Codes
	KeyCode aButtonKeyCode;
	KeyCode bButtonKeyCode;
	KeyCode xButtonKeyCode;
	KeyCode yButtonKeyCode;
	KeyCode l1ButtonKeyCode;
	KeyCode r1ButtonKeyCode;
	KeyCode selectButtonKeyCode;
	KeyCode startButtonKeyCode;
	KeyCode l3ButtonKeyCode;
	KeyCode r3ButtonKeyCode;
	KeyCode l2ButtonKeyCode;
	KeyCode r2ButtonKeyCode;
	KeyCode upButtonKeyCode;
	KeyCode downButtonKeyCode;
	KeyCode leftButtonKeyCode;
	KeyCode rightButtonKeyCode;

	public GameObject mogaControllerObject;





	public static bool mogaPro = false;

	public GameObject DugmeZaMogaUputstva;

	/// <summary>
	/// Runs on every load of this object. It clears moga so the connect path in Update fires again,
	/// and it sets timeScale to 1 so time runs at normal speed.
	/// </summary>
	void Awake()
	{
		moga = false;
		Time.timeScale = 1f;



		
		if (PrviGame) {
			PrviGame = false;
			Moga_Input.RegisterMogaController();
		}



		// A lookup by name; if no object is found, the manager and the key codes keep their
		// default values.
		mogaControllerObject = GameObject.Find ("MogaControllerManager");
		
		if (mogaControllerObject != null) {
			mogaControllerManager = mogaControllerObject.GetComponent<Moga_ControllerManager> ();
			
			if (mogaControllerManager != null) {
				Debug.Log("nasao sam ga");
				controllerHorizontal = mogaControllerManager.p1AxisHorizontal;
				controllerVertical = mogaControllerManager.p1AxisVertical;
				controllerLookHorizontal = mogaControllerManager.p1AxisLookHorizontal;
				controllerLookVertical = mogaControllerManager.p1AxisLookVertical;
				controllerL2 = mogaControllerManager.p1AxisL2;
				controllerR2 = mogaControllerManager.p1AxisR2;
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
				r2ButtonKeyCode = mogaControllerManager.p1ButtonR2; }
		}
	}

	/// <summary>
	/// Hides both first-menu highlights without changing stanjePrviEkran.
	/// </summary>
	void UgasiPrviMeni()
	{
		Debug.Log("Gasim mogu");
		MogaDugmeFace.SetActive(false);
		MogaDugmeGuest.SetActive(false);
	}

	/// <summary>
	/// Lights the first option and hides the second, matching the stanjePrviEkran of 0 that callers
	/// set next to this call.
	/// </summary>
	void UpaliPrviMeni()
	{
		MogaDugmeFace.SetActive(true);
		MogaDugmeGuest.SetActive(false);
		Debug.Log ("Palim mogu");
	}
	
	// Update is called once per frame
	void Update () {

		// On the frame the controller goes from absent to present, this records the model, shows
		// the instructions button and replays stanjeOpste through PromeniStanje to rebuild the
		// highlight. On a disconnect it hides everything once, unless drugascena is set.
		if (mogaControllerManager.isControllerConnected()) {
						if(!moga)
						{

							if(mogaControllerManager.isControllerMogaPro()){ mogaPro=true;} else {mogaPro=false;}

							DugmeZaMogaUputstva.SetActive(true);
							moga = true;
							PromeniStanje(stanjeOpste);
						}
						MogaControls ();} else {
						if(moga) {moga = false; if(!drugascena){ UgasiSve(); }}
				}
	}

	/// <summary>
	/// On the main screen, items 0 to 3 and 6 form the lower part and 4 and 5 the upper part: up
	/// from 0 or 1 goes to 4, and up from 2, 3 or 6 goes to 5. For example, at stanjeGlavniEkran 3
	/// this hides GlavniEkran[3] and lights GlavniEkran[5].
	/// </summary>
	void naGore()
	{
		if(stanjeOpste==0)
			{
			if(stanjePrviEkran == 1) //guest
				{
					stanjePrviEkran = 0;
					MogaDugmeFace.SetActive(true);
					MogaDugmeGuest.SetActive(false);
					}
			}
			else if	(stanjeOpste == 1) //play game
			{
					if(stanjeGlavniEkran == 0)
				{
					GlavniEkran[0].SetActive(false);
					stanjeGlavniEkran=4;
					GlavniEkran[4].SetActive(true);
				}
				else if(stanjeGlavniEkran==1)
				{
					GlavniEkran[1].SetActive(false);
					stanjeGlavniEkran=4;
					GlavniEkran[4].SetActive(true);
				}
				else if(stanjeGlavniEkran==2)
				{
					GlavniEkran[2].SetActive(false);
					stanjeGlavniEkran=5;
					GlavniEkran[5].SetActive(true);
				}
				else if(stanjeGlavniEkran==3)
				{
					GlavniEkran[3].SetActive(false);
					stanjeGlavniEkran=5;
					GlavniEkran[5].SetActive(true);
				}
				else if(stanjeGlavniEkran==6)
				{
					GlavniEkran[6].SetActive(false);
					stanjeGlavniEkran=5;
					GlavniEkran[5].SetActive(true);
				}
			}
		else if	(stanjeOpste == 2) //Missions
		{
			if(stanjeMissions == 0)
			{
				MissionsDugmici[0].SetActive(false);
				stanjeMissions=1;
				MissionsDugmici[1].SetActive(true);
			}
			else if(stanjeMissions==2)
			{
				MissionsDugmici[2].SetActive(false);
				stanjeMissions=1;
				MissionsDugmici[1].SetActive(true);
			}
		}
		else if	(stanjeOpste == 3) //settings
		{
			// Up from any item in the settings row (0 to 3) jumps to 4, then climbs 4, 5, 6, 7; at
			// 7 nothing happens.
			if(stanjeSettings==0|| stanjeSettings==1|| stanjeSettings==2|| stanjeSettings==3)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=4;
				SettingsDugmici[4].SetActive(true);
			}
			else if(stanjeSettings==4)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=5;
				SettingsDugmici[5].SetActive(true);
			}
			else if(stanjeSettings==5)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=6;
				SettingsDugmici[6].SetActive(true);
			}
			else if(stanjeSettings==6)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=7;
				SettingsDugmici[7].SetActive(true);
			}
		}
		else if (stanjeOpste == 4) //google
		{
			// Moves from not-now to sign-in only; up at sign-in is ignored.
			if(stanjeGoogle==0)
			{
				DugmeGoogleNotNow.SetActive(false);
				DugmeGoogleSignIn.SetActive(true);
				stanjeGoogle=1;
			}
		}
	}

	
	/// <summary>
	/// Reverses naGore where there is a path: main 4 goes to 0 and 5 goes to 6; settings 7, 6, 5, 4
	/// step down to 3; missions 1 goes to 2. Other positions ignore down.
	/// </summary>
	void naDole()
	{
		if(stanjeOpste==0)
		{
			if(stanjePrviEkran==0) //face
			{
				stanjePrviEkran = 1;
				MogaDugmeFace.SetActive(false);
				MogaDugmeGuest.SetActive(true);
			}
		}
		else if	(stanjeOpste == 1) //play game
		{
			if(stanjeGlavniEkran == 4)
			{
				GlavniEkran[4].SetActive(false);
				stanjeGlavniEkran=0;
				GlavniEkran[0].SetActive(true);
			}
			else if(stanjeGlavniEkran == 5)
			{
				GlavniEkran[5].SetActive(false);
				stanjeGlavniEkran=6;
				GlavniEkran[6].SetActive(true);
			}
		}
		else if	(stanjeOpste == 2) //Missions
		{
				if(stanjeMissions == 1)
				{
					MissionsDugmici[1].SetActive(false);
					stanjeMissions=2;
					MissionsDugmici[2].SetActive(true);
				}
			}
		else if	(stanjeOpste == 3) //settings
		{
			if(stanjeSettings==6)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=5;
				SettingsDugmici[5].SetActive(true);
			}
			else if(stanjeSettings==5)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=4;
				SettingsDugmici[4].SetActive(true);
			}
			else if(stanjeSettings==4)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=3;
				SettingsDugmici[3].SetActive(true);
			}
			else if(stanjeSettings==7)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=6;
				SettingsDugmici[6].SetActive(true);
			}
		}
		else if (stanjeOpste == 4) //google
		{
			if(stanjeGoogle==1)
			{
				DugmeGoogleNotNow.SetActive(true);
				DugmeGoogleSignIn.SetActive(false);
				stanjeGoogle=0;
			}
		}
	}
	
	void naLevo()
	{
		// Left on the main screen walks 0, 1, 2, 3, 6 in order, and 4 goes to 5; at 5 and 6 left
		// does nothing.
		if(stanjeOpste==1)
			{
				if(stanjeGlavniEkran == 0)
				{
					GlavniEkran[0].SetActive(false);
					// Item 1 can be reached only while RemoveDugme is visible in the hierarchy;
					// otherwise the cursor skips from 0 straight to 2.
					if(RemoveDugme.activeInHierarchy)
					{
						stanjeGlavniEkran=1;
						GlavniEkran[1].SetActive(true);
					}else
					{
						stanjeGlavniEkran=2;
						GlavniEkran[2].SetActive(true);
					}

				}
				else if(stanjeGlavniEkran == 1)
				{
					GlavniEkran[1].SetActive(false);
					stanjeGlavniEkran=2;
					GlavniEkran[2].SetActive(true);
				}
				else if(stanjeGlavniEkran == 2)
				{
					GlavniEkran[2].SetActive(false);
					stanjeGlavniEkran=3;
					GlavniEkran[3].SetActive(true);
				}
				else if(stanjeGlavniEkran == 3)
				{
					GlavniEkran[3].SetActive(false);
					stanjeGlavniEkran=6;
					GlavniEkran[6].SetActive(true);
				}
				else if(stanjeGlavniEkran == 4)
				{
					GlavniEkran[4].SetActive(false);
					stanjeGlavniEkran=5;
					GlavniEkran[5].SetActive(true);
				}
			}
		else if	(stanjeOpste == 2) //Missions
		{
			// Missions item 2 returns to 0 on left, which mirrors naDesno sending 0 to 2.
			if(stanjeMissions == 2)
			{
				MissionsDugmici[2].SetActive(false);
				stanjeMissions=0;
				MissionsDugmici[0].SetActive(true);
			}
		}
		else if	(stanjeOpste == 3) //settings
		{
			if(stanjeSettings==1)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=0;
				SettingsDugmici[0].SetActive(true);
			}
			else if(stanjeSettings==2)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=1;
				SettingsDugmici[1].SetActive(true);
			}
			else if(stanjeSettings==3)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=2;
				SettingsDugmici[2].SetActive(true);
			}
		}
		else if(stanjeOpste==5) //pozadine
		{
			// The background cursor runs from 0 to 2 and stops at the ends, so left at 0 and right
			// at 2 do nothing.
			if(stanjePozadine==1)
			{
				PozadineDugmici[0].SetActive(true);
				PozadineDugmici[1].SetActive(false);
				stanjePozadine =0;
			}
			else if(stanjePozadine==2)
			{
				PozadineDugmici[1].SetActive(true);
				PozadineDugmici[2].SetActive(false);
				stanjePozadine =1;
			}
		}
	}
	
	/// <summary>
	/// Mirrors naLevo on the main screen: 2 goes to 1 or 0, depending on whether RemoveDugme is
	/// visible, then 1 to 0, 3 to 2, 6 to 3 and 5 to 4.
	/// </summary>
	void naDesno()
		{
		if(stanjeOpste==1)
			{
				if(stanjeGlavniEkran == 2)
				{
					GlavniEkran[2].SetActive(false);
					// This uses the same visibility check as naLevo, so moving left and then right
					// from 0 returns to 0 whether or not item 1 is shown.
					if(RemoveDugme.activeInHierarchy)
					{
						stanjeGlavniEkran=1;
						GlavniEkran[1].SetActive(true);
					}else
					{
						stanjeGlavniEkran=0;
						GlavniEkran[0].SetActive(true);
					}
				}
				else if(stanjeGlavniEkran == 1)
				{
					GlavniEkran[1].SetActive(false);
					stanjeGlavniEkran=0;
					GlavniEkran[0].SetActive(true);
				}
				else if(stanjeGlavniEkran == 3)
				{
					GlavniEkran[3].SetActive(false);
					stanjeGlavniEkran=2;
					GlavniEkran[2].SetActive(true);
				}
				else if(stanjeGlavniEkran == 5)
				{
					GlavniEkran[5].SetActive(false);
					stanjeGlavniEkran=4;
					GlavniEkran[4].SetActive(true);
				}
				else if(stanjeGlavniEkran == 6)
				{
					GlavniEkran[6].SetActive(false);
					stanjeGlavniEkran=3;
					GlavniEkran[3].SetActive(true);
				}
			}
		else if	(stanjeOpste == 2) //Missions
		{
			if(stanjeMissions == 0)
			{
				MissionsDugmici[0].SetActive(false);
				stanjeMissions=2;
				MissionsDugmici[2].SetActive(true);
			}
		}
		else if	(stanjeOpste == 3) //settings
		{
			if(stanjeSettings==0)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=1;
				SettingsDugmici[1].SetActive(true);
			}
			else if(stanjeSettings==1)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=2;
				SettingsDugmici[2].SetActive(true);
			}
			else if(stanjeSettings==2)
			{
				SettingsDugmici[stanjeSettings].SetActive(false);
				stanjeSettings=3;
				SettingsDugmici[3].SetActive(true);
			}
		}
		else if(stanjeOpste ==5) //pozadine
		{
			if(stanjePozadine == 0)
			{
				PozadineDugmici[0].SetActive(false);
				PozadineDugmici[1].SetActive(true);
				stanjePozadine = 1;
			}
			else if(stanjePozadine==1)
			{
				PozadineDugmici[1].SetActive(false);
				PozadineDugmici[2].SetActive(true);
				stanjePozadine = 2;
			}
		}
	}
	
	/// <summary>
	/// Confirm button: sends the highlighted option's handler name to that screen's object. Options
	/// that open another screen set stanjeOpste and its cursor directly here, not through
	/// PromeniStanje; options that only act, such as remove, top players or more apps, leave the
	/// state unchanged.
	/// </summary>
	void ADugmePritisnuto()
	{
		if(stanjeOpste == 0)
		{
			if(stanjePrviEkran==0)
			{
				Debug.Log ("facebook");
				PrviEkran.SendMessage("FacebookClick");
				stanjeOpste = 1;
				MogaDugmeFace.SetActive(false);
				MogaDugmeGuest.SetActive(false);
			}
			else
			{
				PrviEkran.SendMessage("GuestClick");
				MogaDugmeFace.SetActive(false);
				MogaDugmeGuest.SetActive(false);
				Debug.Log ("guest");
				stanjeOpste = 1;
			}
		}
		else if(stanjeOpste == 1)
		{
			if(stanjeGlavniEkran == 0)
			{
				GlavniEkranGame.SendMessage("PlayClick");
				// Play leads to the background chooser, state 5, with its first button lit.
				stanjeOpste = 5; //menja na pozadine
				stanjePozadine=0;
				PozadineDugmici[0].SetActive(true);
			}
			else if(stanjeGlavniEkran == 1)
			{
				GlavniEkranGame.SendMessage("RemoveClick");
			}
			else if(stanjeGlavniEkran == 2)
			{
				GlavniEkranGame.SendMessage("MissionsClick");
				stanjeOpste = 2; //menja na missions
				stanjeMissions = 0;
				GasiGlavni();
				MissionsDugmici[0].SetActive(true);
			}
			else if(stanjeGlavniEkran == 3)
			{
				GlavniEkranGame.SendMessage("TopPlayersClick");
			}
			else if(stanjeGlavniEkran == 4)
			{
				GlavniEkranGame.SendMessage("SettingsClick");
				SettingsDugmici[0].SetActive(true);
				stanjeOpste = 3; //menja na postavke
				stanjeSettings =0;
				GasiGlavni();
			}
			else if(stanjeGlavniEkran == 5)
			{
				GlavniEkranGame.SendMessage("MoreAppsClick");
			}
			else if(stanjeGlavniEkran == 6) //pomoc
			{
				// Help is state 10, which is entered only here; A or Start in state 10 hides the
				// help and returns to state 1.
				UpaliMogaHelp();
				stanjeOpste = 10;
			}
		}
		else if(stanjeOpste == 2)
		{
			// Missions items 0 and 1 both go back home, and item 2 starts play and moves to the
			// background chooser.
			if(stanjeMissions==0 || stanjeMissions==1)
			{
				MissionsGame.SendMessage("HomeXClick");
				stanjeOpste=1;
				GasiMissions();
				GlavniEkran[0].SetActive(true);
				stanjeGlavniEkran=0;
			}
			else if(stanjeMissions==2)
			{
				MissionsGame.SendMessage("PlayClick");
				stanjeOpste = 5; //menja na pozadine
				stanjePozadine = 0;
				PozadineDugmici[0].SetActive(true);
				GasiMissions();
			}
		}
		else if(stanjeOpste == 3) //postavke
		{

			// Settings items 0 and 7 both return to the main screen; items 1, 2, 4, 5 and 6 only
			// forward a click and stay in settings.
			if(stanjeSettings==0 || stanjeSettings==7 )
			{
				SettingsGame.SendMessage("HomeXClick");
				GasiSettings();
				stanjeOpste=1;
				stanjeGlavniEkran=0;
			}
			else if(stanjeSettings==1)
			{
				SettingsGame.SendMessage("GoogleClick");
			}
			else if(stanjeSettings==2)
			{
				SettingsGame.SendMessage("FacebookClick");
			}
			else if(stanjeSettings==3)
			{
				SettingsGame.SendMessage("PlayClick");
				GasiSettings();
				stanjeOpste = 5; //menja na pozadine
				stanjePozadine=0;
				PozadineDugmici[0].SetActive(true);
				stanjeGlavniEkran = 0;
			}
			else if(stanjeSettings==4)
			{
				SettingsGame.SendMessage("vibrationClick");
			}
			else if(stanjeSettings==5)
			{
				SettingsGame.SendMessage("SoundClick");
			}
			else if(stanjeSettings==6)
			{
				SettingsGame.SendMessage("MusicClick");
			}
		}
		else if(stanjeOpste==4)//google
		{
			// Both sign-in options hide the two buttons after sending their message, and
			// stanjeOpste stays 4.
			if(stanjeGoogle==0)
			{
				GoogleEkran.SendMessage("GuestClick");
				GasiGoogle();
			}
			else if(stanjeGoogle==1)
			{
				GoogleEkran.SendMessage("SignInClick");
				GasiGoogle();
			}
		}
		else if(stanjeOpste==5) //pozadine
		{
			// The background buttons are hidden before the choice is sent, and stanjeOpste stays
			// 5.
			if(stanjePozadine==0)
			{
				GasiPozadine();
				PozadineHolder.SendMessage("KliknutoKuca");
			}
			else if(stanjePozadine==1)
			{
				GasiPozadine();
				PozadineHolder.SendMessage("KliknutoPlaza");
			}
			else if(stanjePozadine==2)
			{
				GasiPozadine();
				PozadineHolder.SendMessage("KliknutoZima");
			}
		}
		else if(stanjeOpste==6) //watch
		{
			// Accepting the watch prompt returns to the background state with the cursor at 0,
			// hides WatchDugme and sends MogaWatch.
			stanjeOpste = 5;
			stanjePozadine = 0;
			WatchDugme.SetActive(false);
			PozadineHolder.SendMessage("MogaWatch");
		}
		else if(stanjeOpste == 10) //pomoc
		{
			UgasiMogaHelp();
			stanjeOpste = 1;
		}
	}

	/// <summary>
	/// Each hiding helper deactivates every element it owns without changing the matching cursor
	/// index, so callers reset the index themselves. The array loops need every element to be
	/// assigned.
	/// </summary>
	void GasiGoogle()
	{
		DugmeGoogleSignIn.SetActive(false);
		DugmeGoogleNotNow.SetActive(false);
	}

	void GasiSettings()
	{
		for(int d=0;d<SettingsDugmici.Length;d++)
		{
			SettingsDugmici[d].SetActive(false);
		}
	}

	void GasiMissions()
	{
		for(int d=0;d<MissionsDugmici.Length;d++)
		{
			MissionsDugmici[d].SetActive(false);
		}
	}

	void GasiGlavni()
	{
		for(int d=0;d<GlavniEkran.Length;d++)
		{
			GlavniEkran[d].SetActive(false);
		}
	}

	void GasiPozadine()
	{
		for(int d=0;d<PozadineDugmici.Length;d++)
		{
			PozadineDugmici[d].SetActive(false);
		}
	}
	
	/// <summary>
	/// Back action, which MogaControls calls on the Start button. States 0, 1 and 4 have no back
	/// path, and missions, settings and backgrounds return to the main screen with its cursor reset
	/// to 0.
	/// </summary>
	void BDugmePritisnuto()
	{
		if(stanjeOpste == 1)
		{

		}
		else if(stanjeOpste == 2) //missions
		{
			MissionsGame.SendMessage("HomeXClick");
			stanjeOpste=1;
			GasiMissions();
			GlavniEkran[0].SetActive(true);
			stanjeGlavniEkran=0;
		}
		else if(stanjeOpste == 3) //postavke
		{
			SettingsGame.SendMessage("HomeXClick");
			GasiSettings();
			stanjeOpste=1;
			stanjeGlavniEkran=0;
		}
		else if(stanjeOpste==5) //pozadine
		{
			GasiPozadine();
			stanjeOpste = 1;
			stanjeGlavniEkran = 0;
			PozadineHolder.SendMessage("Nazad");
		}
		else if(stanjeOpste==6) //watch
		{
			// Closing the watch prompt returns to the background state but sends IskljuciDijalog
			// instead of MogaWatch.
			WatchDugme.SetActive(false);
			stanjeOpste = 5;
			stanjePozadine = 0;
			PozadineHolder.SendMessage("IskljuciDijalog");
		}
		else if(stanjeOpste == 10) //pomoc
		{
			UgasiMogaHelp();
			stanjeOpste = 1;
		}
	}

	/// <summary>
	/// Called from Update only while a controller is connected. It maps key-down edges to the
	/// handlers: A confirms, Start goes back, and the D-pad and left stick move the cursor; the B,
	/// X and Y handlers only log or do nothing.
	/// </summary>
	void MogaControls()
	{
		if (Moga_Input.GetKeyDown (aButtonKeyCode)) { //preko mojih dugmica
			ADugmePritisnuto();
			adole = true;
		}
		if (Moga_Input.GetKeyUp (aButtonKeyCode)) {
			Debug.Log("nesto MOGA");
			adole = false;
		}
		
		if (Moga_Input.GetKeyDown (bButtonKeyCode)) {
		}

		if (Moga_Input.GetKeyDown (startButtonKeyCode)){
			BDugmePritisnuto();
		}
		
		if (Moga_Input.GetKeyUp (bButtonKeyCode)) {
			Debug.Log("nesto MOGA");
		}
		
		if (Moga_Input.GetKeyDown (xButtonKeyCode)) {
			Debug.Log("nesto MOGA");
		}
		if (Moga_Input.GetKeyUp (xButtonKeyCode)) {
			Debug.Log("nesto MOGA");
		}
		
		if (Moga_Input.GetKeyDown (yButtonKeyCode)) {
			Debug.Log("nesto MOGA");
		}
		
		if (Moga_Input.GetKeyUp(yButtonKeyCode)) {
			Debug.Log("nesto MOGA");
		}
		// The latch stops a second move until key-up. poceoDPad is set and cleared here, but the
		// shown code never reads it.
		if (Moga_Input.GetKeyDown (upButtonKeyCode) && !poceoGore) {
			poceoDPad = true;
			poceoGore = true;
			naGore();
		}
		if (Moga_Input.GetKeyUp (upButtonKeyCode)) {
			poceoDPad = false;
			poceoGore = false;
		}
		
		if (Moga_Input.GetKeyDown (downButtonKeyCode) && !poceoDole) {
			poceoDPad = true;
			poceoDole = true;
			naDole();
		}
		if (Moga_Input.GetKeyUp (downButtonKeyCode)) {
			poceoDPad = false;
			poceoDole = false;
		}
		
		if (Moga_Input.GetKeyDown (leftButtonKeyCode) && !poceoLevo) {
			poceoLevo = true;
			poceoDPad = true;
			naLevo();
		}
		if (Moga_Input.GetKeyUp (leftButtonKeyCode)) {
			poceoLevo = false;
			poceoDPad = false;
		}
		
		if (Moga_Input.GetKeyDown (rightButtonKeyCode) && !poceoDesno) {
			poceoDesno = true; 
			poceoDPad = true;
			naDesno();
		}
		if (Moga_Input.GetKeyUp (rightButtonKeyCode)) {
			poceoDesno = false;
			poceoDPad = false;
		}

		//ovde se proverava da li je bilo kretanja analogom
		if (Moga_Input.GetAxis(controllerHorizontal) == 0 && Moga_Input.GetAxis(controllerVertical) == 0) {
			poceoAnalog = false;
		}
		else
		{
			if(poceoAnalog == false) //analog se mrda a smer je prvi put pritisnut
			{
							// Vertical is tested before horizontal, so a diagonal such as (0.9,
							// 0.9) moves only down. Positive values need more than 0.8 and
							// negative ones less than -0.6; a vertical value of 0.7 moves nothing
							// and leaves the latch open, so a later push past 0.8 still triggers.
							// The direction latches keep the stick from repeating a move while the
							// same D-pad direction is held.
							if( Moga_Input.GetAxis(controllerVertical) > (0.8f)) //dole
						{
							poceoAnalog = true;
							if(!poceoDole)
							{naDole();}
						}
							else if ( Moga_Input.GetAxis(controllerVertical) < (-0.6f)) //gore
						{
							poceoAnalog = true;
							if(!poceoGore)
							{naGore();}
						}
							else if ( Moga_Input.GetAxis(controllerHorizontal) > (0.8f)) //desno
						{
							poceoAnalog = true;
							if(!poceoDesno)
							{naDesno();}
						}
							else if ( Moga_Input.GetAxis(controllerHorizontal) < (-0.6f)) //levo
						{
							poceoAnalog = true;
							if(!poceoLevo)
							{naLevo();}
						}
			}
		}
	}
}
