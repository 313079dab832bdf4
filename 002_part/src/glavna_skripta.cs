/*
 * Drives the player side of a side-scrolling zombie game. At scene start it reads PlayerPrefs for
 * music, sound and mission progress, and sets up the two player models: child 0 faces right and
 * child 1 faces left. Each frame, Update turns touch input (idi) or controller input (idiMoga)
 * into movement along x, a facing swap and firing. Firing damages objects tagged "zombi" using
 * stats that PromeniOruzje or Promeni set for the current weapon. When ammo hits zero, CekajLaser
 * waits briefly and then falls back to the default weapon unless another weapon was picked
 * meanwhile. Shared statics (puca, weaponIndex, korak, boolsoundon) are read and written by other
 * scripts.
 */
using UnityEngine;
using System.Collections;
using System;

public class glavna_skripta : MonoBehaviour {

	public Material StivenObican;
	public Material StivenPuca;
	public Material StivenBCK;
	/// <summary>
	/// Set while MenjajIzrazLica runs, so each shot starts at most one face-material swap.
	/// </summary>
	bool menjamaterijal;

	public GameObject Zvuci;

	public GameObject Game;
	public Texture[] teksture;
	/// <summary>
	/// One completion flag per mission, read from PlayerPrefs with a default of 0. Any nonzero
	/// value counts as done.
	/// </summary>
	int[] achi;
	public TextMesh[] opis;
	public TextMesh[] opisispod;
	string[] tekstOpis;
	public GameObject[] kutije;
	/// <summary>
	/// True only while idi, idiMoga or a weapon switch is running; Promeni and PromeniOruzje save
	/// and restore it. Update therefore calls idi on every non-demo frame.
	/// </summary>
	bool idem;
	public GameObject demo;
	
	public AudioSource testera;
	public AudioSource lightsaber;
	public AudioSource laserskitop;
	public AudioSource pistolj;
	public AudioSource puska47;
	public AudioSource swordwhip;
	public AudioSource testeraidle;
	public AudioSource kadgavadi;
	public AudioSource[] zvucizombija;
	
	public AudioSource pozadinska;
	public AudioSource pozadinskazima;
	public AudioSource pozadinskaplaza;
	public AudioSource pozadinskanoc;
	public AudioSource pesmica1;
	public AudioSource pesmica2;
	public AudioSource pesmica3;
	
	public AudioSource zvukzadugmence;
	public AudioSource menjaoruzje;
	
	/// <summary>
	/// Animation clip name for the current weapon. It is set by TrenutnoOruzje and used to play and
	/// stop the weapon animation on both models.
	/// </summary>
	private string weapon = "mac";
	private float weaponSpeed = 5f;
	
	public float walkSpeed = 5f;
	public float swordSpeed = 5f;
	public float LswordSpeed = 5f;
	public float gunSpeed = 5f;
	public float AK47Speed = 5f;
	public float testeraSpeed = 5f;
	public float topSpeed = 5f;
	
	private float range = 5.5f;
	private float fireRate = 0.7F;
	private int damage = 10;
	private int bulletsLeft = 50;
	
	/// <summary>
	/// Earliest Time.time at which the next shot may fire. FireRight and FireLeft advance it by
	/// fireRate for each shot.
	/// </summary>
	private float nextFireTime = 0.2F;
	
	private int bullets = 10; // bullets per clip

        /// <summary>
        /// Distance the player moves along x per input pass, so speed depends on frame rate. For
        /// example, 0.21 at 60 frames per second is about 12.6 units per second. TrenutnoOruzje
        /// rewrites it every frame from weaponIndex.
        /// </summary>
        public static float korak = 0.23f;
	
	/// <summary>
	/// Cleared while a ZombijiRika coroutine is pending, so only one roar cycle runs at a time.
	/// </summary>
	bool boolkontrolazvukazombija = true;
	
	/// <summary>
	/// Used as a per-frame Lerp fraction, not as a duration. At 0.3, each frame closes 30% of the
	/// remaining gap: a 10-unit gap becomes 7, then 4.9.
	/// </summary>
	public float smoothTime = 0.3F;
	public float speed = 10.0F;
	/// <summary>
	/// The player's x is kept near the range -granica to +granica. A step is taken only while x is
	/// inside, so the last step can overshoot by up to korak.
	/// </summary>
	public float granica = 30.0F;
	
	public GameObject glavnaKamera;
	private Vector3 pozicijaKamere;
	
	public Transform targetZaKameru;
	
	public GameObject gameover;
	
	/// <summary>
	/// Facing direction: 0 is right and 1 is left. It doubles as the child index of the player
	/// model that plays the weapon animation.
	/// </summary>
	private int dete;

	public Camera kamera;

        public GameObject igrac;
	public GameObject weaponHolder;
	public GameObject weaponHolderLevo;

	public GameObject drzac;
	public GameObject ruka;
	public GameObject rukaLevo;

	public GameObject oruzje;
	public GameObject oruzjeLevo;
	
	public GameObject pausedugme;
	
	public GameObject levodugme;
	public GameObject pucajdugme;
	public GameObject desnooodugme;
	
	/// <summary>
	/// False during CekajLaser's 0.6 s wait. A weapon switch in that window clears
	/// kontrpromeneoruzja2, which stops the automatic fallback to the default weapon.
	/// </summary>
	bool kontrpromeneoruzja = true;
	bool kontrpromeneoruzja2 = true;
	
	
	/// <summary>
	/// Fire request for the current input pass. It is public and static, and idi reads it without
	/// clearing it first, so a true value set elsewhere before idi runs also fires.
	/// </summary>
	public static bool puca;
	/// <summary>
	/// krece_se means moving right and krece_se2 means moving left for this pass. Both are reset at
	/// the end of idi and idiMoga.
	/// </summary>
	private bool krece_se;
	private bool krece_se2;
	
	/// <summary>
	/// Selects the weapon model, animation and walk step in TrenutnoOruzje. Only PromeniOruzje
	/// changes it; Promeni does not.
	/// </summary>
	public static int weaponIndex;
	private int pom = 1;
	
	/// <summary>
	/// Static, so it keeps its value across scene loads. ProveriZvuke leaves it unchanged when the
	/// "zvuci" pref is neither 0 nor 1.
	/// </summary>
	public static bool boolsoundon;
	static bool boolmusicon;
	bool boolpauza;

	
	/// <summary>
	/// Weapon type code driving fire behaviour. 0 is the starting melee weapon. 1 and 3 hit only
	/// the nearest zombie. 2 and 6 hit in an area. 4 also drives the chainsaw sounds, and 5 shows
	/// the laser effect.
	/// </summary>
	int tip;
	
	/// <summary>
	/// All objects tagged "zombi", refreshed in Update after idi runs, so firing uses the array
	/// gathered on the previous frame. brzom holds its length.
	/// </summary>
	GameObject[] zombiji;
	
	bool desno;
	
	public TextMesh Tekst;
	public int brzom;
	
	public GameObject laserdesno;
	public GameObject laserlevo;
	
	/// <summary>
	/// Muzzle is the right-facing emitter and Muzzle2 the left-facing one. Only weapon codes 1 and
	/// 3 reassign them; every other code keeps whichever pair was set last.
	/// </summary>
	public Renderer Muzzle;
	public Renderer Muzzle2;
	
	public Renderer Muzzlea1;
	public Renderer Muzzlea2;
	public Renderer Muzzlea3;
	public Renderer Muzzlea4;
	
	
	//DEMO
	
	bool demoMeni = false;
	/// <summary>
	/// Index of the tutorial page being shown. Value 3 ends the demo, so demo needs at least three
	/// children.
	/// </summary>
	int demoEkran;
	
	int xp ;
	
	
	
	bool cheatmode;
	
	public GameObject Kraj;
	public GameObject SlicicaInfinite;
	
	float VelicinaGUI_x;
	float VelicinaGUI_y;
	float PozicijaGUI_y;
	
	float PozicijaGUI_xSound;
	float PozicijaGUI_xMusic;
	float PozicijaGUI_xVibr;
	
	//logo
	public GameObject Splash1, Splash2, Splash3;
	public GameObject tatko;
	public GameObject MissionsNaPocetku;
	
	public GameObject[] OruzjaDesno;
	public GameObject[] OruzjaLevo;
	
	public TextMesh[] opisPocetak;
	public TextMesh[] opisispodPocetak;
	public GameObject[] kutijePocetak;
	
	void Start () {
		ProveriA();
		ProveriMuziku();
		ProveriZvuke();
		
		// First-run check: the tutorial demo starts once per install, because the key is written
		// right after. It is skipped when MogaDrugaScena.moga is set.
		if(!PlayerPrefs.HasKey("prikazantut"))
		{
			GameObject.Find( "MOGAGlavni" ).SendMessage( "PromeniStanje", 1 );
			if(!MogaDrugaScena.moga)
			{
				demoMeni = true;
				Game.SendMessage("StartTutorijala");
			}
			PlayerPrefs.SetInt("prikazantut",1);
		}
		
		// Fixed camera y and z; Update changes only x.
		pozicijaKamere = new Vector3(0f, 3.487008f, -21.16174f);
		
		weaponSpeed = swordSpeed;

		// Chainsaw loops while its animation keeps playing, and the gun clips play once per shot.
		// Both facing models get the same setup.
		igrac.transform.GetChild(1).animation["testera"].wrapMode = WrapMode.Loop;
		igrac.transform.GetChild(0).animation["testera"].wrapMode = WrapMode.Loop;

		igrac.transform.GetChild(1).animation["pistolj"].wrapMode = WrapMode.Once;
		igrac.transform.GetChild(0).animation["pistolj"].wrapMode = WrapMode.Once;

		igrac.transform.GetChild(1).animation["puska"].wrapMode = WrapMode.Once;
		igrac.transform.GetChild(0).animation["puska"].wrapMode = WrapMode.Once;
			
		// Weapon clips on layer 4 take precedence over the walk clip on layer 2, so shooting while
		// walking shows the weapon animation.
		igrac.transform.GetChild(0).animation["testera"].layer = 4;
		igrac.transform.GetChild(1).animation["testera"].layer = 4;

		igrac.transform.GetChild(0).animation["pistolj"].layer = 4;
		igrac.transform.GetChild(1).animation["pistolj"].layer = 4;

		igrac.transform.GetChild(0).animation["mac"].layer = 4;
		igrac.transform.GetChild(1).animation["mac"].layer = 4;

		igrac.transform.GetChild(0).animation["puska"].layer = 4;
		igrac.transform.GetChild(1).animation["puska"].layer = 4;

		igrac.transform.GetChild(1).animation["walk"].layer = 2;
		igrac.transform.GetChild(0).animation["walk"].layer = 2;
			
		// Applies the default weapon's stats and models before any input is handled.
		TakeDefault();
	
		Muzzle.renderer.particleEmitter.emit = false;
		Muzzle2.renderer.particleEmitter.emit = false;
		
		Muzzlea1.renderer.particleEmitter.emit = false;
		Muzzlea2.renderer.particleEmitter.emit = false;
		
		Muzzlea3.renderer.particleEmitter.emit = false;
		Muzzlea4.renderer.particleEmitter.emit = false;
		
		SkriptaZaStevuHealthItd.napadnut = false;
		
		// Both chainsaw sources start playing at zero volume. Later code only raises or lowers
		// their volume and never starts them again.
		testeraidle.volume = 0f;
		testeraidle.Play();
		
		testera.volume = 0f;
		testera.Play();
		
		// The missions panel is skipped only when "videojemissions" is 1 on entry. The pref is
		// cleared right after, so that skip lasts for this one load.
		if(!demoMeni && PlayerPrefs.GetInt("videojemissions") != 1)
		{
			GameObject.Find( "MOGAGlavni" ).SendMessage( "PromeniStanje", 5 );
			MissionsNaPocetku.SetActive(true);
		}
		else if(!demoMeni)
		{
			GameObject.Find( "MOGAGlavni" ).SendMessage( "PromeniStanje", 4 );
		}

		PlayerPrefs.SetInt("videojemissions",0);
		PlayerPrefs.Save();
		
		if(!demoMeni)
		{
			Game.SendMessage("StartGameplaya");
		}
		
		Resources.UnloadUnusedAssets();
		
	}
	
	void UsoUPauzu()
	{
		ProveriA();
		testeraidle.volume = 0;
		boolpauza = true;
	}
	
	void NastaviIzPauze()
	{
		boolpauza = false;
	}
	
	void NatragUglavniMeni()
	{
		PodigniDijalog();
	}
	
	void RestartIzPauze()
	{
        Time.timeScale = 1f;
		boolpauza = false;
		// Static counters survive Application.LoadLevel, so they must be reset before the scene
		// reloads.
		SetujPromenljive();
        Game.SendMessage("FlurryPauzaRestart");
        Game.SendMessage("ObustaviReklame");
        Application.LoadLevel(1);
	}
	
	void ProveriMuziku() 
	{
		
		if ( PlayerPrefs.GetInt("muzika") == 2 ) 
		{
			pozadinska.Stop();
			// Track choice for setting 2 uses totalxp modulo 1500. A remainder of 1000–1499 picks
			// winter and 500–999 picks beach; otherwise the clock decides, with 21:00–06:59 giving
			// night and other hours giving pesmica1. For example, totalxp 3700 leaves 700 and
			// picks beach; 2600 leaves 1100 and picks winter.
			if( ( InstantiateZombie.totalxp % 1500 ) > 999 && ( InstantiateZombie.totalxp % 1500 ) < 1500)
			{
				pozadinska = pozadinskazima;
			}
			else if( ( InstantiateZombie.totalxp % 1500 ) > 499 && ( InstantiateZombie.totalxp % 1500 ) < 1000) 
			{
				pozadinska = pozadinskaplaza;
			}
			else if ( ( System.DateTime.Now.Hour <= 24  && System.DateTime.Now.Hour >= 21 ) || ( System.DateTime.Now.Hour <= 6 && System.DateTime.Now.Hour >= 0))
            {
				pozadinska = pozadinskanoc;
            }
            else
			{
				pozadinska = pesmica1;
            }
			// pozadinska is reassigned to the chosen source, so later Stop and volume calls act on
			// whatever is playing now. Setting 1 always plays pesmica2, setting 0 only mutes, and
			// other values change nothing.
			pozadinska.volume = 1f;
			boolmusicon = true;
			Kontroler.musicon = true;
			
			pozadinska.Play();
		}
		else if ( PlayerPrefs.GetInt("muzika") == 1 ) 
		{
			pozadinska.Stop();
			pozadinska = pesmica2;
			pozadinska.volume = 1f;
			boolmusicon = true;
			Kontroler.musicon = true;
			
			pozadinska.Play();
		}
		else if ( PlayerPrefs.GetInt("muzika") == 0 ) 
		{
			pozadinska.volume = 0f;
			boolmusicon = false;
			Kontroler.musicon = false;
		}
	}
	
	/// <summary>
	/// The scenery's own track (1 beach, 2 winter, 3 night) replaces the background music only on
	/// theme 1, as in ProveriMuziku; otherwise the music stays as it is.
	/// </summary>
	void PromeniZvuke(int p)
	{
		// Unlike ProveriMuziku, this leaves boolmusicon and Kontroler.musicon alone. Any p other
		// than 1 or 2 picks the night track.
		if ( PlayerPrefs.GetInt("muzika") == 2 ) 
		{
			pozadinska.Stop();
			if( p == 1 )
			{
				pozadinska = pozadinskaplaza;
			}
			else if( p == 2 )
			{
				pozadinska = pozadinskazima;
			}
			else
			{
				pozadinska = pozadinskanoc;
			}
			pozadinska.volume = 1f;
			pozadinska.Play();
		}
	}
	
	void ProveriZvuke() 
	{
		Debug.Log("pa jel pozoves funkciju?? ");
		Zvuci.SetActive(true);
		// Activates the sound holder first, so the volume changes below apply to active sources.
		if( PlayerPrefs.GetInt("zvuci") == 1 ) 
		{
			boolsoundon = true;
			Debug.Log("pa jel udjes u zvuci == 1 ??? ");
		}
		else if ( PlayerPrefs.GetInt("zvuci") == 0 ) 
		{
			boolsoundon = false;
			Debug.Log("pa jel udjes u zvuci == 0 ??? ");
		}
		
		if(boolsoundon)
		{
			// The idle chainsaw stays silent even with sound on. Weapon switching and idi raise it
			// only while weapon code 4 is active.
			testeraidle.volume = 0;
			lightsaber.volume = 1f;
			laserskitop.volume = 1f;
			pistolj.volume = 1f;
			puska47.volume = 0.4f;
			swordwhip.volume = 1f;
			Kontroler.soundon = true;
		}
		else
		{
			testeraidle.volume = 0f;
			lightsaber.volume = 0f;
			laserskitop.volume = 0f;
			pistolj.volume = 0f;
			puska47.volume = 0f;
			swordwhip.volume = 0f;
			boolsoundon = false;
			Kontroler.soundon = false;
		}
	}

	IEnumerator ZombijiRika()
	{
		boolkontrolazvukazombija = false;
		yield return new WaitForSeconds(5);
		// Random.Range with integer bounds excludes the upper bound, so indices 0–4 are used and
		// zvucizombija needs at least five entries.
		int brzvuka = UnityEngine.Random.Range(0,5);
		if(pausedugme.activeSelf && boolsoundon)
		{
			zvucizombija[brzvuka].Play();
		}
		yield return new WaitForSeconds(5);
		// Two 5-second waits, so with sound on and the pause button visible, a roar plays at most
		// once about every ten seconds.
		boolkontrolazvukazombija = true;
	}

	void Update () {
		if(boolsoundon && boolkontrolazvukazombija && pausedugme.activeSelf)
		{
			StartCoroutine(ZombijiRika());
		}
		// While the game-over object is active, both chainsaw sources are forced silent every
		// frame.
		if(gameover.activeSelf)
		{
			testeraidle.volume = 0f;
			testera.volume = 0f;
		}
		if(!demoMeni)
		{
				// The camera target sits 5 units ahead in the facing direction: left of the player
				// when facing left, right when facing right.
				if(dete == 1)
				{
					pozicijaKamere = Vector3.Lerp(pozicijaKamere, new Vector3(targetZaKameru.position.x-5, 3.487008f, -21.16174f), smoothTime); 
				}
				else if(dete == 0)
				{
					pozicijaKamere = Vector3.Lerp(pozicijaKamere, new Vector3(targetZaKameru.position.x+5, 3.487008f, -21.16174f), smoothTime); 
				}
				// The camera moves only while the smoothed x lies strictly between -37 and 39.
				// pozicijaKamere keeps interpolating, so the camera resumes once the value
				// re-enters that range.
				if(pozicijaKamere.x < 39 && pozicijaKamere.x > -37) {
					glavnaKamera.transform.position = pozicijaKamere;
				}
				// Runs every frame, so its korak and weapon model choice override the values set
				// in PromeniOruzje or Promeni.
				TrenutnoOruzje();
				if( !idem )
				{
					idi();
				}
				if(tip != 0)
				{
					// Ammo is shown for every weapon code except 0, whose 99999-round clip is
					// shown as the infinite icon instead.
					Tekst.text = bulletsLeft.ToString();
				}
				else
				{
					Tekst.text = string.Empty;
				}
				zombiji = GameObject.FindGameObjectsWithTag("zombi");
				
				brzom = zombiji.Length;
		}
		else
		{
			// Each demo page pauses time. A tap, or KlikNaDemo, advances demoEkran, which hides
			// the previous page and shows the next.
			if(demoEkran != 3)
			{
				Time.timeScale = 0;
				
				if(demoEkran != 0)
				{
					demo.transform.GetChild(demoEkran -1).gameObject.SetActive(false);
				}
				demo.transform.GetChild(demoEkran).gameObject.SetActive(true);
				
				if(Input.GetMouseButtonDown(0))
				{
					demoEkran++;
				}
			}
			else
			{
				// Closing the demo restarts gameplay and time, as Start does when no tutorial is
				// shown.
				demo.SetActive(false);
				demoMeni = false;
				GameObject.Find( "MOGAGlavni" ).SendMessage( "PromeniStanje", 4 );
				Game.SendMessage("StartGameplaya");
				Game.SendMessage("ObustaviReklame");
				
				Time.timeScale = 1;
			}
		}
	}
	
	public void KlikNaDemo()
	{
		demoEkran++;
	}
	
	public void NePuca () {
		Muzzle.renderer.particleEmitter.emit = false;
		Muzzle2.renderer.particleEmitter.emit = false;
	}
	public void PromeniOruzje(int i)
	{
		laserlevo.animation.Stop();
		laserlevo.SetActive(false);
		laserdesno.animation.Stop();
		laserdesno.SetActive(false);
		
		if(i != 0)
		{
			SlicicaInfinite.SetActive(false);
		}
		else
		{
			SlicicaInfinite.SetActive(true);
		}
		
		// A switch during CekajLaser's 0.6 s wait cancels the automatic fallback to the default
		// weapon.
		if(kontrpromeneoruzja == false)
		{
			kontrpromeneoruzja2 = false;
		}
		if(i != 0 && boolsoundon)
		{
			menjaoruzje.Play();
		}
		weaponIndex = i;
		
		oruzje.SetActive(false);
		oruzjeLevo.SetActive(false);
		
		if(kontrpromeneoruzja == false)
		{
			kontrpromeneoruzja2 = false;
		}
		
		
		// idem is cleared during the switch and restored at the end, so this call does not change
		// whether Update runs idi.
		bool pom1 = idem;
		idem = false;
		
		testeraidle.volume = 0f;
		testera.volume = 0f;
		
		igrac.transform.GetChild(1).animation.Stop(weapon);
		igrac.transform.GetChild(0).animation.Stop(weapon);
		
		// Codes 1–6 set range, damage, fire interval, walk step and clip size. Upgraded clips
		// apply above per-weapon XP totals or with cheatmode. Unknown codes take the default melee
		// stats. For example, weapon 3 gets 50 rounds, or 80 once totalxp2 exceeds 2999.
		switch(i)
		{
		case 1:
			Muzzle = Muzzlea3;
			Muzzle2 = Muzzlea4;
			range = 50;
			damage = 12;
			fireRate = 0.45f;
			tip = 1;
			korak = 0.25f;
			
			if(InstantiateZombie.totalxp1 > 999 || cheatmode)
			{
				bullets = 24;  
			}
			else
			{
				bullets = 12;  
			}
			break;
		case 2:
			// The ready sound plays only when switching to weapon 2 from another weapon while the
			// pause button is showing.
			if(boolsoundon && pausedugme.activeSelf && tip != 2)
			{
				kadgavadi.Play();
			}
			range = 7f;
			damage = 20;
			fireRate = 0.76f;
			tip = 2;
			korak = 0.25f;

			if(InstantiateZombie.totalxp2 > 2999 || cheatmode) 
			{
				bullets = 35;  
			}
			else
			{
				bullets = 20;  
			}
			break;
		case 3:
			Muzzle = Muzzlea1;
			Muzzle2 = Muzzlea2;
			range = 50;
			damage = 2;
			fireRate = 0.17f;
			tip = 3;
			korak = 0.18f;
			
			if(InstantiateZombie.totalxp2 > 2999 || cheatmode)
			{
				bullets = 80;  
			}
			else
			{
				bullets = 50;  
			}
			break;
		case 4:
			// Switching to the chainsaw starts its idle hum straight away when sound is on and the
			// game is live.
			if(boolsoundon && pausedugme.activeSelf)
			{
				testeraidle.volume = 1f;
			}
			range = 5.2f;
			damage = 4;
			tip = 4;
			korak = 0.1f;
			
			if(InstantiateZombie.totalxp3 > 7999 || cheatmode)
			{
				bullets = 200;
				fireRate = 0.1f;
			}
			else
			{
				bullets = 100;
				fireRate = 0.13f;
			}
			break;
		case 5:
            range = 80;
			fireRate = 1.2f;
			tip = 5;
			
			// The upgraded cannon doubles damage, from 50 to 100, and raises the clip from 2 to 5.
			if(InstantiateZombie.totalxp4 > 24999 || cheatmode)
			{
				damage = 100;  
				bullets = 5;
				korak = 0.13f;
			}
			else
			{
				damage = 50;  
				bullets = 2;  
				korak = 0.13f;
			}
			break;
		// TrenutnoOruzje has no case 6, so this weapon uses the default melee model and animation.
		case 6:
            range = 10;
            damage = 5;
            bullets = 32;     
            fireRate = 2;
			tip = 6;
			korak = 0.21f;
			break;
			
		default:
            range = 6.6f;
            damage = 7;
            bullets = 99999;     
            fireRate = 0.76f;
			tip = 0;
			korak = 0.21f;
			break;
		}
		
		// Every switch refills the clip completely.
		bulletsLeft = bullets;
		
		idem = pom1;
		
		// Refreshes oruzje and oruzjeLevo for the new weaponIndex before one of them is shown.
		TrenutnoOruzje();
		
		// Shows only the model on the side the player faces; the other was hidden above.
		if(weaponIndex != 5)
		{
			if(dete == 0)
			{
				oruzje.SetActive(true);
			}
			else if(dete == 1)
			{
				oruzjeLevo.SetActive(true);
			}
		}
		else
		{
			if(dete == 0)
			{
				oruzje.SetActive(true);
			}
			else if(dete == 1)
			{
				oruzjeLevo.SetActive(true);
			}
		}
			
	}

	/// <summary>
	/// Maps weaponIndex to animation clip, speed, walk step and the model pair in OruzjaDesno and
	/// OruzjaLevo. Array slot 1 is the default melee model and slot 0 is used for weapon 2.
	/// </summary>
	void TrenutnoOruzje()
	{
		switch (weaponIndex)
		{
		case 1:
			// Handgun
			weapon = "pistolj";
			weaponSpeed = gunSpeed;
			oruzje = OruzjaDesno[2];
			oruzjeLevo = OruzjaLevo[2];
			korak = 0.25f;
			break;
		case 2:
			// Sword
			weapon = "mac";
			weaponSpeed = LswordSpeed;
			oruzje = OruzjaDesno[0];
			oruzjeLevo = OruzjaLevo[0];
			korak = 0.25f;
			break;
		case 3:
			// AK47
			weapon = "puska";
			weaponSpeed = AK47Speed;
			oruzje = OruzjaDesno[3];
			oruzjeLevo = OruzjaLevo[3];
			korak = 0.18f;
			break;
		case 4:
			// Chainsaw
			weapon = "testera";
			weaponSpeed = testeraSpeed;
			oruzje = OruzjaDesno[4];
			oruzjeLevo = OruzjaLevo[4];
			korak = 0.1f;
			break;
		case 5:
			// Cannon
			weapon = "puska";
			weaponSpeed = topSpeed;
			oruzje = OruzjaDesno[5];
			oruzjeLevo = OruzjaLevo[5];
			korak = 0.13f;
			break;
		default:
			// Melee
			weapon = "mac";
			weaponSpeed = swordSpeed;
			oruzje = OruzjaDesno[1];
			oruzjeLevo = OruzjaLevo[1];
			korak = 0.21f;
			break;
		}
	}

	void idi()
	{
		idem = true;
		// Each touch is raycast from kamera and matched against the button colliders. A movement
		// touch is honoured only if the opposite direction was not already taken this pass. For
		// example, with right then left pressed together, right wins and the left touch is
		// ignored.
		for(int i = 0; i < Input.touchCount; i++ )
		{
			Ray ray = kamera.ScreenPointToRay(Input.GetTouch(i).position);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit))
			{ 
				if(hit.transform == desnooodugme.transform && krece_se2 == false)
				{
					
					// Turning around swaps the active child model and re-parents the weapon holder
					// to that model's hand before showing its weapon.
					if(dete == 1)
					{
						weaponHolder.transform.parent = null;
						
						igrac.transform.GetChild(1).gameObject.SetActive(false);
						igrac.transform.GetChild(0).gameObject.SetActive(true);
						
						weaponHolder.transform.parent = ruka.transform;
						if(weaponIndex != 5)
						{
							oruzje.SetActive(true);
						}
						else
						{
							oruzje.SetActive(true);
						}
					}
					dete = 0;
					krece_se = true;
					krece_se2 = false;
				}
				else if(hit.transform == levodugme.transform && krece_se == false)
				{
					if(dete == 0)
					{
						weaponHolderLevo.transform.parent = null;
						
						igrac.transform.GetChild(0).gameObject.SetActive(false);
						igrac.transform.GetChild(1).gameObject.SetActive(true);
						
						weaponHolderLevo.transform.parent = rukaLevo.transform;
						if(weaponIndex != 5)
						{
							oruzjeLevo.SetActive(true);
						}
						else
						{
							oruzjeLevo.SetActive(true);
						}
					}
					dete = 1;
					krece_se2 = true;
					krece_se = false;
				}
				else if(hit.transform == pucajdugme.transform)
				{
					puca = true;
				}
				else if(hit.transform == KolajderZaDijalog.transform)
				{
					SpustiDijalog(string.Empty);
				}
			}
		}
		// The branches take priority in this order: fire while moving, move only, fire only, and
		// idle. Moving while firing faces the other model's weapon and walk clips down and fires
		// in the direction of travel.
		if(puca == true && krece_se == true)
		{
			if(igrac.transform.position.x < granica)
			{
				igrac.transform.position = new Vector3(igrac.transform.position.x + korak, igrac.transform.position.y, igrac.transform.position.z);

				igrac.transform.GetChild(0).animation["walk"].speed = walkSpeed;
		
				igrac.transform.GetChild(0).animation.CrossFade("walk");
			}
			igrac.transform.GetChild(1).animation.Stop(weapon);
			igrac.transform.GetChild(1).animation.Stop("walk");
			
			if(tip == 4 && boolsoundon)
			{
				testera.volume = 1f;
				testeraidle.volume = 0f;
			}
			else if(!boolsoundon)
			{
				testera.volume = 0f;
				testeraidle.volume = 0f;
			}
			FireRight();
		}
		else if(puca == true && krece_se2 == true)
		{	
			if(igrac.transform.position.x > -granica)
			{
				igrac.transform.position = new Vector3(igrac.transform.position.x - korak, igrac.transform.position.y, igrac.transform.position.z);
		
				igrac.transform.GetChild(1).animation["walk"].speed = walkSpeed;
		
				igrac.transform.GetChild(1).animation.CrossFade("walk");		
			}
			igrac.transform.GetChild(0).animation.Stop(weapon);
			igrac.transform.GetChild(0).animation.Stop("walk");
			
			if(tip == 4 && boolsoundon)
			{
				testera.volume = 1f;
				testeraidle.volume = 0f;
			}
			else if(!boolsoundon)
			{
				testera.volume = 0f;
				testeraidle.volume = 0f;
			}
			FireLeft();
		}
		else if(krece_se == true)
		{
			// Moving without firing plays walk, switches the chainsaw to its idle hum, and turns
			// off that side's muzzle flash.
			if(krece_se2 == false)
			{
				if(igrac.transform.position.x < granica)
				{
					igrac.transform.position = new Vector3(igrac.transform.position.x + korak, igrac.transform.position.y, igrac.transform.position.z);
					
					igrac.transform.GetChild(1).animation.Stop("walk");
					igrac.transform.GetChild(0).animation["walk"].speed = walkSpeed;
					igrac.transform.GetChild(0).animation.CrossFade("walk");
				}
				if(tip == 4)
				{
					igrac.transform.GetChild(0).animation.Stop(weapon);
					igrac.transform.GetChild(1).animation.Stop(weapon);
					
					if(boolsoundon)
					{
						testera.volume = 0f;
						testeraidle.volume = 1f;
					}
					else
					{
						testera.volume = 0f;
						testeraidle.volume = 0f;
					}
				}
				Muzzle.renderer.particleEmitter.emit = false;
			}
			krece_se = false;
		}
		else if(krece_se2 == true)
		{	
			if(krece_se == false)
			{
				if(igrac.transform.position.x > -granica)
				{
					igrac.transform.position = new Vector3(igrac.transform.position.x - korak, igrac.transform.position.y, igrac.transform.position.z);
					
					igrac.transform.GetChild(0).animation.Stop("walk");
					igrac.transform.GetChild(1).animation["walk"].speed = walkSpeed;
					igrac.transform.GetChild(1).animation.CrossFade("walk");
				}
				if(tip == 4)
				{
					igrac.transform.GetChild(0).animation.Stop(weapon);
					igrac.transform.GetChild(1).animation.Stop(weapon);
					
					if(boolsoundon)
					{
						testera.volume = 0f;
						testeraidle.volume = 1f;
					}
					else
					{
						testera.volume = 0f;
						testeraidle.volume = 0f;
					}
				}
				
				Muzzle2.renderer.particleEmitter.emit = false;
			}
			else
			{
				krece_se2 = false;
			}
		}
		else if(puca == true)
		{
			// Firing in place shoots toward the current facing.
			if(tip == 4 && boolsoundon)
			{
				testera.volume = 1f;
				testeraidle.volume = 0f;
			}
			else if(!boolsoundon)
			{
				testera.volume = 0f;
				testeraidle.volume = 0f;
			}
			if(dete == 0)
			{
				FireRight();
			}
			if(dete == 1)
			{
				FireLeft();
			}
		}
		else if(puca == false)
		{
			// With no input, chainsaw animations stop and the idle hum plays only while the pause
			// button is showing. NePuca then stops muzzle flashes.
			if(tip == 4)
			{
				igrac.transform.GetChild(0).animation.Stop(weapon);
				igrac.transform.GetChild(1).animation.Stop(weapon);
				
				if(boolsoundon && pausedugme.activeSelf)
				{
					testera.volume = 0f;
					testeraidle.volume = 1f;
				}
				else
				{
					testera.volume = 0f;
					testeraidle.volume = 0f;
				}
			}
			NePuca();
		}
		// All request flags are cleared, so a movement or shot lasts only while its touch or
		// controller input repeats each frame.
		krece_se = false;
		krece_se2 = false;
		puca = false;
        	idem = false;
	}
	
	/// <summary>
	/// Shows the firing face for 0.2 s on the child at index 4 of each model, then restores the
	/// normal face and frees menjamaterijal.
	/// </summary>
	IEnumerator MenjajIzrazLica()
	{
		igrac.transform.GetChild(0).GetChild(4).renderer.sharedMaterial = StivenPuca;
		igrac.transform.GetChild(1).GetChild(4).renderer.sharedMaterial = StivenPuca;
		yield return new WaitForSeconds(0.2f);
		igrac.transform.GetChild(0).GetChild(4).renderer.sharedMaterial = StivenObican;
		igrac.transform.GetChild(1).GetChild(4).renderer.sharedMaterial = StivenObican;
		menjamaterijal = false;
	}

	public void FireRight()
	{
        // With an empty clip, only the flashes stop; the switch back to the default weapon is left
        // to CekajLaser.
        if (bulletsLeft == 0)
		{
			Muzzle.renderer.particleEmitter.emit = false;
			Muzzle2.renderer.particleEmitter.emit = false;
			return;
		}
		
		 // Keep firing when time is up
        if (Time.time - fireRate > nextFireTime)
            nextFireTime = Time.time - Time.deltaTime;
 
        // Shoot while there are shots left
        while( nextFireTime < Time.time && bulletsLeft != 0) {
            // If more than one interval has passed since the last due time, nextFireTime drops to
            // the previous frame's time, so one shot fires now instead of a burst. For example,
            // with fireRate 0.45 and Time.time 10 after a pause, one shot fires and the next is
            // due near 10.43. While firing continues, shots fire every fireRate seconds, more than
            // once per frame if needed.
            FireOneShotRight();
            nextFireTime += fireRate;
        }
	}
	
	public void FireLeft()
	{
        if (bulletsLeft == 0)
		{
			Muzzle.renderer.particleEmitter.emit = false;
			Muzzle2.renderer.particleEmitter.emit = false;
			return;
		}
		
		 // Keep firing when time is up
        if (Time.time - fireRate > nextFireTime)
            nextFireTime = Time.time - Time.deltaTime;
 
        // Shoot while there are shots left
        while( nextFireTime < Time.time && bulletsLeft != 0) {
            FireOneShotLeft();
            nextFireTime += fireRate;
        }
	}
	
	/// <summary>
	/// Plays the weapon clip on the model at index dete, then applies the hit to the right. After
	/// the last round, it starts CekajLaser.
	/// </summary>
	void FireOneShotRight () {
		
		if(!menjamaterijal)
		{
			menjamaterijal = true;
			StartCoroutine(MenjajIzrazLica());
		}
		
		igrac.transform.GetChild(dete).animation[weapon].speed = weaponSpeed;
		igrac.transform.GetChild(dete).animation.Play(weapon);
		
		if(tip == 1 || tip ==3)
		{
			if(tip == 1)
			{
				pistolj.Play();
			}
			else
			{
				puska47.Play();
			}
			Muzzle.renderer.particleEmitter.emit = true;

			// Handgun and rifle hit only the nearest zombie to the right, if it is closer than
			// range. The target is pushed 0.2 units back and sent Damage.
			GameObject blizigoj = PronadjiNajblizegDesno();
			if(blizigoj != (GameObject)null)
			{
			   if(blizigoj.transform.position.x - igrac.transform.position.x < range ) 
               { 
					Vector3 poz = blizigoj.transform.position;
					poz.x += 0.2f;
					blizigoj.transform.position = poz;
                    blizigoj.SendMessage("Damage",damage);
			   }
			}
		}
		else
		{
			if(tip == 0)
			{
				swordwhip.Play();
			}
			if(tip == 2)
			{
				lightsaber.Play();
			}
			if(tip == 5)
			{
				laserdesno.SetActive(true);
				laserdesno.animation.Play("anim");
				laserskitop.Play();
			}
			// Other codes hit zombies ahead within range in array order, not distance order, with
			// a cap of 19. The nth one is pushed 0.2·n units. Code 0 hits only the first three but
			// still counts the rest. For example, with four zombies, pushes are 0.2, 0.4 and 0.6,
			// and the fourth is untouched.
			int iii = 1;
			for(int i = 0; i < brzom; i ++)
			{
				GameObject zombi1 = zombiji[i];
				if(zombi1.transform.position.x - igrac.transform.position.x < range ) 
				{
					if(zombi1.transform.position.x - igrac.transform.position.x > 0 && iii < 20)
					{
						Vector3 poz = zombi1.transform.position;
						poz.x += 0.2f * iii;
						
						if(tip == 0)
						{
							if(iii < 4)
							{
								zombi1.transform.position = poz;
								zombi1.SendMessage("Damage", damage );
							}
						}
						else
						{
							zombi1.transform.position = poz;
							zombi1.SendMessage("Damage", damage );
						}
						
						iii ++;
					}
				}
			}
		}
		
		// The shot costs one round even if nothing was hit.
		bulletsLeft--;
        if (bulletsLeft == 0)
		{
			StartCoroutine(CekajLaser());
		}

	}
	
	/// <summary>
	/// Mirror of FireOneShotRight: it uses Muzzle2, PronadjiNajblizegLevo and the left laser, and
	/// pushes targets toward negative x.
	/// </summary>
	void FireOneShotLeft () {

		if(!menjamaterijal)
		{
			menjamaterijal = true;
			StartCoroutine(MenjajIzrazLica());
		}
		
		igrac.transform.GetChild(dete).animation[weapon].speed = weaponSpeed;
		igrac.transform.GetChild(dete).animation.Play(weapon);
		
		if(tip == 1 || tip ==3)
		{
			if(tip == 1)
			{
				pistolj.Play();
			}
			else
			{
				puska47.Play();
			}
			Muzzle2.renderer.particleEmitter.emit = true;
			
			GameObject blizigoj = PronadjiNajblizegLevo();
			if(blizigoj != (GameObject)null)
			{
			   if(igrac.transform.position.x - blizigoj.transform.position.x < range ) 
               { 
					Vector3 poz = blizigoj.transform.position;
					poz.x -= 0.2f;
					blizigoj.transform.position = poz;
                    blizigoj.SendMessage("Damage",damage);
			   }
			}
		}
		else
		{
			if(tip == 0)
			{
				swordwhip.Play();
			}
			if(tip == 2)
			{
				lightsaber.Play();
			}
			if(tip == 5)
			{
				laserlevo.SetActive(true);
				laserlevo.animation.Play("anim");
				laserskitop.Play();
			}
			int iii = 1;
			for(int i = 0; i < brzom; i ++)
			{
				GameObject zombi2 = zombiji[i];
				if(igrac.transform.position.x - zombi2.transform.position.x < range ) 
				{
					if(igrac.transform.position.x - zombi2.transform.position.x > 0 && iii < 20)
					{
						Vector3 poz = zombi2.transform.position;
						poz.x -= 0.2f * iii;
						
						if(tip == 0)
						{
							if(iii < 4)
							{
								zombi2.transform.position = poz;
								zombi2.SendMessage("Damage", damage );
							}
						}
						else
						{
							zombi2.transform.position = poz;
							zombi2.SendMessage("Damage", damage );
						}
						
						iii ++;
					}
				}
			}
		}
		
		bulletsLeft--;
        if (bulletsLeft == 0)
		{
			StartCoroutine(CekajLaser());
		}
	}
	
	GameObject PronadjiNajblizegDesno()
	{
		// The starting 20 is replaced by the first zombie found to the right, so there is no
		// distance cap; range is checked by the caller. For example, offsets of 5, 2 and 8 return
		// the zombie at 2. It returns null when none is to the right.
		GameObject zombiNekii = null;
		float razdaljina;
        float razdaljina1 = 20;
		for(int i = 0; i < brzom; i ++)
		{
			GameObject zombi = zombiji[i];
			if(zombi.transform.position.x - igrac.transform.position.x > 0 )
			{
			   if(!zombiNekii) 
			   {
				zombiNekii = zombi;
				razdaljina1 = zombiNekii.transform.position.x - igrac.transform.position.x;
			   }
			   razdaljina = zombi.transform.position.x - igrac.transform.position.x;
			   if( razdaljina < razdaljina1 )
				{
				 zombiNekii = zombi;
				 razdaljina1 = zombiNekii.transform.position.x - igrac.transform.position.x;
				}
			}
		}
		return zombiNekii;
	}
	
	/// <summary>
	/// Same search toward negative x, using the player's x minus the zombie's x as the distance.
	/// </summary>
	GameObject PronadjiNajblizegLevo()
	{
		GameObject zombiNekii = null;
		float razdaljina;
        float razdaljina1 = 20;
		for(int i = 0; i < brzom; i ++)
		{
			GameObject zombi = zombiji[i];
			if(igrac.transform.position.x - zombi.transform.position.x > 0 )
			{
			   if(!zombiNekii) 
			   {
				zombiNekii = zombi;
				razdaljina1 = igrac.transform.position.x - zombiNekii.transform.position.x;
			   }
			   razdaljina = igrac.transform.position.x - zombi.transform.position.x;
			   if( razdaljina < razdaljina1 )
				{
				 zombiNekii = zombi;
				 razdaljina1 = igrac.transform.position.x - zombiNekii.transform.position.x;
				}
			}
		}
		return zombiNekii;
	}

	/// <summary>
	/// Applies default stats through Promeni, then weapon 0's stats, models and infinite-ammo icon
	/// through PromeniOruzje.
	/// </summary>
	void TakeDefault()
	{
		Promeni(0);
		PromeniOruzje(0);
	}

	int GetBulletsLeft()
	{
		return bulletsLeft;
	}
	
	/// <summary>
	/// Sets the same stats as PromeniOruzje but leaves weaponIndex, models, the infinite icon and
	/// the switch sound alone. Animation and visuals therefore still follow the previous
	/// weaponIndex.
	/// </summary>
	public void Promeni(int i)
	{
		laserlevo.animation.Stop();
		laserlevo.SetActive(false);
		laserdesno.animation.Stop();
		laserdesno.SetActive(false);
		
		if(kontrpromeneoruzja == false)
		{
			kontrpromeneoruzja2 = false;
		}
		
		// Saves idem and clears it during the switch, then restores it at the end.
		bool sada = idem;
		idem = false;
		
		testeraidle.volume = 0f;
		testera.volume = 0f;
		
		igrac.transform.GetChild(1).animation.Stop(weapon);
		igrac.transform.GetChild(0).animation.Stop(weapon);
		
		switch(i)
		{
		case 0:
			range = 6.6f;
			damage = 7;
			bullets = 99999;
			fireRate = 0.76f;
			tip = 0;
			korak = 0.21f;
			break;
			
		case 1:
			Muzzle = Muzzlea3;
			Muzzle2 = Muzzlea4;
			range = 50;
			damage = 12;
			fireRate = 0.45f;
			tip = 1;
			korak = 0.25f;
			
			if(InstantiateZombie.totalxp1 > 999 || cheatmode)
			{
				bullets = 24;  
			}
			else
			{
				bullets = 12;  
			}
			break;
		case 2:
			if(boolsoundon && pausedugme.activeSelf && tip != 2)
			{
				kadgavadi.Play();
			}
			range = 7f;
			damage = 20;
			fireRate = 0.76f;
			tip = 2;
			korak = 0.25f;
			
			if(InstantiateZombie.totalxp2 > 2999 || cheatmode) //3000
			{
				bullets = 35;  
			}
			else
			{
				bullets = 20;  
			}
			break;
		case 3:
			Muzzle = Muzzlea1;
			Muzzle2 = Muzzlea2;
			range = 50;
			damage = 2;
			fireRate = 0.17f;
			tip = 3;
			korak = 0.18f;
			
			if(InstantiateZombie.totalxp2 > 2999 || cheatmode) //3000
			{
				bullets = 80;  
			}
			else
			{
				bullets = 50;  
			}
			break;
		case 4:
			if(boolsoundon && pausedugme.activeSelf)
			{
				testeraidle.volume = 1f;
			}
			range = 5.2f;
			damage = 4;
			tip = 4;
			korak = 0.1f;
			
			if(InstantiateZombie.totalxp3 > 7999 || cheatmode) //7999
			{
				bullets = 200;  
				fireRate = 0.1f;
			}
			else
			{
				bullets = 100;  
				fireRate = 0.13f;
			}
			break;
		case 5:
			range = 80;
			fireRate = 1.2f;
			tip = 5;
			
			if(InstantiateZombie.totalxp4 > 24999 || cheatmode) //25000
			{
				damage = 100;  
				bullets = 5;
				korak = 0.16f;
			}
			else
			{
				damage = 50;  
				bullets = 2;  
				korak = 0.13f;
			}
			break;
		case 6:
            range = 10;
            damage = 5;
            bullets = 32;     
            fireRate = 2;     
			tip = 6;
			break;
			
		default:
			range = 6.6f;
            damage = 7;
            bullets = 99999;     
            fireRate = 0.76f;
			tip = 0;
			korak = 0.21f;
			break;
		}
		
		bulletsLeft = bullets;
		idem = sada;
	}
	
	void SetujPromenljive()
	{
		InstantiateZombie.brojmrtvih = 0;
		korak = 0.21f;
		SkriptaZaStevuHealthItd.napadnut = true;
		InstantiateZombie.experience = 0;
		SkriptaZombiji.brojfrenzi = 0;
        SkriptaZombiji.brojfrenzi1 = 0;
        SkriptaZombiji.brojfrenzi2 = 0;
        SkriptaZombiji.brojfrenzi3 = 0;
		SkriptaZombiji.brojkitchenslicer = 0;
		SkriptaZombiji.brojyippie = 0;
		SkriptaZombiji.yippiekiyeybool = false;
		SkriptaZombiji.yippie1 = true;
		SkriptaZombiji.noscratchbool = true;
		SkriptaZombiji.brojnoscratch = 0;
		SkriptaZombiji.kitchenslicer = true;
		SkriptaZombiji.brojkitchenslicer = 0;
		SkriptaZombiji.kingslayer = 0;
		SkriptaZombiji.kingslayer1 = 0;
		SkriptaZombiji.kingslayerbool = true;
		SkriptaZombiji.proverafrenzi = false;
		SkriptaZombiji.br25 = 0;
		SkriptaZombiji.br100 = 0;
		SkriptaZombiji.br500 = 0;
		SkriptaZombiji.br1000 = 0;
		SkriptaZombiji.br2000 = 0;
		KlikNaOruzje.g = 0;
		KlikNaOruzje.r = 0;
	}
	
	/// <summary>
	/// Rebuilds the mission list and shows the first three incomplete missions in index order on
	/// both panels. For example, with missions 0, 1 and 3 done, it shows 2, 4 and 5. Unfilled slots
	/// stay 0, so when fewer than three remain, the extra slots show mission 0.
	/// </summary>
	void ProveriA()
	{
		tekstOpis = new string[25];
		
		tekstOpis[0]="Kill 5 zombies";
		tekstOpis[1]= "Collect laser sword";
		tekstOpis[2]= "10 zombies combo";
		tekstOpis[3]= "Collect 5 boxes";
		tekstOpis[4]= "Kill 25 zombies";
		tekstOpis[5]= "Collect chainsaw";
		tekstOpis[6]= "Kill 100 zombies";
		tekstOpis[7]= "Upgrade handgun - 1000 more total xp";
		tekstOpis[8]= "50 zombie combo";
		tekstOpis[9]= "Collect laser cannon";
		tekstOpis[10]= "50 near death kills \n-with less than 30 health";
		tekstOpis[11]= "Upgrade rifle and laser sword \n-3000 more total xp";
		tekstOpis[12]= "Kill Hulk";
		tekstOpis[13]= "100 zombie combo";
		tekstOpis[14]= "Upgrade chainsaw - 8000 more total xp";
		tekstOpis[15]= "Kill 500 zombies";
		tekstOpis[16]= "Kill 100 zombies with starting weapon";
		tekstOpis[17]= "Collect 50 boxes";
		tekstOpis[18]= "Kill two kings";
		tekstOpis[19]= "Kill 100 zombies with full health";
		tekstOpis[20]= "Kill 1000 zombies";
		tekstOpis[21]= "200 zombies combo";
		tekstOpis[22]= "Upgrade laser cannon - 25000 more total xp";
		tekstOpis[23]= "Kill 10 kings";
		tekstOpis[24]= "Kill 2000 zombies";
		
		achi = new int[25];
		
		achi[0] = PlayerPrefs.GetInt("Ach5Z",0);
		achi[1] = PlayerPrefs.GetInt("AchLmac",0);
		achi[2] = PlayerPrefs.GetInt("AchFr",0);
		achi[3] = PlayerPrefs.GetInt("Ach5K",0);
		achi[4] = PlayerPrefs.GetInt("Ach25Z",0);
		achi[5] = PlayerPrefs.GetInt("AchTes",0);
		achi[6] = PlayerPrefs.GetInt("Ach100Z",0);
		achi[7] = PlayerPrefs.GetInt("AchBoljiP",0);
		achi[8] = PlayerPrefs.GetInt("AchFrI",0);
		achi[9] = PlayerPrefs.GetInt("AchTop",0);
		achi[10] = PlayerPrefs.GetInt("AchYipp",0);
		achi[11] = PlayerPrefs.GetInt("AchBMIP",0);
		achi[12] = PlayerPrefs.GetInt("AchHulk",0);
		achi[13] = PlayerPrefs.GetInt("AchFrII",0);
		achi[14] = PlayerPrefs.GetInt("AchBoljaTes",0);
		achi[15] = PlayerPrefs.GetInt("Ach500Z",0);
		achi[16] = PlayerPrefs.GetInt("AchKitch",0);
		achi[17] = PlayerPrefs.GetInt("Ach50K",0);
		achi[18] = PlayerPrefs.GetInt("AchKingMali",0);
		achi[19] = PlayerPrefs.GetInt("AchNoScr",0);
		achi[20] = PlayerPrefs.GetInt("Ach1000Z",0);
		achi[21] = PlayerPrefs.GetInt("AchFrIII",0);
		achi[22] = PlayerPrefs.GetInt("AchBoljiTop",0);
		achi[23] = PlayerPrefs.GetInt("AchKing",0);
		achi[24] = PlayerPrefs.GetInt("Ach2000Z",0);
		
		int pom =0;
		int[] vrati = new int[3];
		for(int i = 0;i<achi.Length;i++)
	  	{
			if(pom < 3 && achi[i] == 0)
			{
				vrati[pom] = i;
				pom++;
			}
		}
		
		// teksture must hold a texture for each of the 25 missions, and each display array needs
		// at least three entries.
		for(int i = 0; i < 3;i++)
	  	{
			opis[i].text = tekstOpis[vrati[i]];
			opisispod[i].text = opis[i].text;
			opisPocetak[i].text = opis[i].text;
			opisispodPocetak[i].text = opis[i].text;
			kutijePocetak[i].renderer.material.mainTexture = teksture[vrati[i]];
			kutije[i].renderer.material.mainTexture = teksture[vrati[i]];
		}
	}
	
	/// <summary>
	/// Runs when a clip empties. The fallback to the default weapon happens only if no switch
	/// cleared kontrpromeneoruzja2 during the 0.6 s wait. Both flags are then re-armed.
	/// </summary>
	IEnumerator CekajLaser()
	{
		kontrpromeneoruzja = false;
		yield return new WaitForSeconds(0.6f);
		kontrpromeneoruzja = true;
		Muzzle.renderer.particleEmitter.emit = false;
		Muzzle2.renderer.particleEmitter.emit = false;
		
		if(kontrpromeneoruzja2 == true)
		{
			TakeDefault();
		}
		SkriptaZombiji.kitchenslicer = true;
		kontrpromeneoruzja2 = true;
	}
	
	public void NatragUPrvuScenu(string s)
	{
		Debug.Log("NatragUPrvuScenu");
        Time.timeScale = 1f;
		boolpauza = false;
		SetujPromenljive();
        Game.SendMessage("leadboltexit");
        int pomocni;
        // Lowers the "drugiekranprikazan4" counter by one before loading scene 2. A missing key
        // counts as 1, so it becomes 0.
        pomocni = PlayerPrefs.GetInt("drugiekranprikazan4",1); pomocni--; PlayerPrefs.SetInt("drugiekranprikazan4", pomocni);
        
        Application.LoadLevel(2);
	}
	
	/// <summary>
	/// Activates KolajderZaDijalog, which idi treats as a tap target; tapping it calls
	/// SpustiDijalog.
	/// </summary>
	public void PodigniDijalog()
	{
		KolajderZaDijalog.SetActive(true);
		Game.SendMessage("FlurryPauzaMainMenu");
		Game.SendMessage("PodigniDijalog1");
	}
	
	/// <summary>
	/// The string parameter is ignored; the method only hides the dialog collider.
	/// </summary>
	public void SpustiDijalog(string g)
	{
		KolajderZaDijalog.SetActive(false);
	}
	
	public GameObject KolajderZaDijalog;
	
	/// <summary>
	/// Controller counterpart of idi. levoMoga picks the direction, krecisebre says whether to
	/// move, and pucaMoga requests a shot. It then runs the same movement and firing cascade and
	/// flag reset as idi, but has no dialog tap handling.
	/// </summary>
	public void idiMoga(bool levoMoga, bool pucaMoga, bool krecisebre)
	{
		idem = true;
		if(levoMoga == false && krece_se2 == false && krecisebre == true)
		{
			
			if(dete == 1)
			{
				weaponHolder.transform.parent = null;
				
				igrac.transform.GetChild(1).gameObject.SetActive(false);
				igrac.transform.GetChild(0).gameObject.SetActive(true);
				
				weaponHolder.transform.parent = ruka.transform;
				if(weaponIndex != 5)
				{
					oruzje.SetActive(true);
				}
				else
				{
					oruzje.SetActive(true);
				}
			}
			dete = 0;
			krece_se = true;
			krece_se2 = false;
		}
		else if(levoMoga == true && krece_se == false && krecisebre == true)
		{
			if(dete == 0)
			{
				weaponHolderLevo.transform.parent = null;
				
				igrac.transform.GetChild(0).gameObject.SetActive(false);
				igrac.transform.GetChild(1).gameObject.SetActive(true);
				
				weaponHolderLevo.transform.parent = rukaLevo.transform;
				if(weaponIndex != 5)
				{
					oruzjeLevo.SetActive(true);
				}
				else
				{
					oruzjeLevo.SetActive(true);
				}
			}
			dete = 1;
			krece_se2 = true;
			krece_se = false;
		}
		
		if(pucaMoga == true)
		{
			puca = true;
		}
		
		
		
		// Same priority order as in idi: fire while moving, move only, fire only, and idle.
		if(puca == true && krece_se == true)
		{
			if(igrac.transform.position.x < granica)
			{
				igrac.transform.position = new Vector3(igrac.transform.position.x + korak, igrac.transform.position.y, igrac.transform.position.z);

				igrac.transform.GetChild(0).animation["walk"].speed = walkSpeed;
		
				igrac.transform.GetChild(0).animation.CrossFade("walk");
			}
			igrac.transform.GetChild(1).animation.Stop(weapon);
			igrac.transform.GetChild(1).animation.Stop("walk");
			
			if(tip == 4 && boolsoundon)
			{
				testera.volume = 1f;
				testeraidle.volume = 0f;
			}
			else if(!boolsoundon)
			{
				testera.volume = 0f;
				testeraidle.volume = 0f;
			}
			FireRight();
		}
		else if(puca == true && krece_se2 == true)
		{	
			if(igrac.transform.position.x > -granica)
			{
				igrac.transform.position = new Vector3(igrac.transform.position.x - korak, igrac.transform.position.y, igrac.transform.position.z);
		
				igrac.transform.GetChild(1).animation["walk"].speed = walkSpeed;
		
				igrac.transform.GetChild(1).animation.CrossFade("walk");		
			}
			igrac.transform.GetChild(0).animation.Stop(weapon);
			igrac.transform.GetChild(0).animation.Stop("walk");
			
			if(tip == 4 && boolsoundon)
			{
				testera.volume = 1f;
				testeraidle.volume = 0f;
			}
			else if(!boolsoundon)
			{
				testera.volume = 0f;
				testeraidle.volume = 0f;
			}
			FireLeft();
		}
		else if(krece_se == true)
		{
			if(krece_se2 == false)
			{
				if(igrac.transform.position.x < granica)
				{
					igrac.transform.position = new Vector3(igrac.transform.position.x + korak, igrac.transform.position.y, igrac.transform.position.z);
					
					igrac.transform.GetChild(1).animation.Stop("walk");
					igrac.transform.GetChild(0).animation["walk"].speed = walkSpeed;
					igrac.transform.GetChild(0).animation.CrossFade("walk");
				}
				if(tip == 4)
				{
					igrac.transform.GetChild(0).animation.Stop(weapon);
					igrac.transform.GetChild(1).animation.Stop(weapon);
					
					if(boolsoundon)
					{
						testera.volume = 0f;
						testeraidle.volume = 1f;
					}
					else
					{
						testera.volume = 0f;
						testeraidle.volume = 0f;
					}
				}
				Muzzle.renderer.particleEmitter.emit = false;
			}
			krece_se = false;
		}
		else if(krece_se2 == true)
		{	
			if(krece_se == false)
			{
				if(igrac.transform.position.x > -granica)
				{
					igrac.transform.position = new Vector3(igrac.transform.position.x - korak, igrac.transform.position.y, igrac.transform.position.z);
					
					igrac.transform.GetChild(0).animation.Stop("walk");
					igrac.transform.GetChild(1).animation["walk"].speed = walkSpeed;
					igrac.transform.GetChild(1).animation.CrossFade("walk");
				}
				if(tip == 4)
				{
					igrac.transform.GetChild(0).animation.Stop(weapon);
					igrac.transform.GetChild(1).animation.Stop(weapon);
					
					if(boolsoundon)
					{
						testera.volume = 0f;
						testeraidle.volume = 1f;
					}
					else
					{
						testera.volume = 0f;
						testeraidle.volume = 0f;
					}
				}
				
				Muzzle2.renderer.particleEmitter.emit = false;
			}
			else
			{
				krece_se2 = false;
			}
		}
		else if(puca == true)
		{
			if(tip == 4 && boolsoundon)
			{
				testera.volume = 1f;
				testeraidle.volume = 0f;
			}
			else if(!boolsoundon)
			{
				testera.volume = 0f;
				testeraidle.volume = 0f;
			}
			if(dete == 0)
			{
				FireRight();
			}
			if(dete == 1)
			{
				FireLeft();
			}
		}
		else if(puca == false)
		{
			if(tip == 4)
			{
				igrac.transform.GetChild(0).animation.Stop(weapon);
				igrac.transform.GetChild(1).animation.Stop(weapon);
				
				if(boolsoundon && pausedugme.activeSelf)
				{
					testera.volume = 0f;
					testeraidle.volume = 1f;
				}
				else
				{
					testera.volume = 0f;
					testeraidle.volume = 0f;
				}
			}
			NePuca();
		}
		krece_se = false;
		krece_se2 = false;
		puca = false;
        	idem = false;
	}

}
