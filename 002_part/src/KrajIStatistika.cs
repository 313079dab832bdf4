/*
 * Runs the end-of-game screen. Start reads the 25 stored achievement flags from PlayerPrefs and
 * hides the gameplay buttons. It adds this game's kills and play time to the stored totals, saves
 * the experience values and shows the figures. It then lists the achievements unlocked this game
 * and starts showing them one at a time. The Prikazi and Skloni coroutines slide each achievement
 * card in and out. boolPrikazuje blocks OK clicks while a card is animating, and m points at the
 * next card to show. After the last card, or at once if none were unlocked, the screen's children
 * and buttons are revealed, and Klik handles play again, home and the score table.
 */
using UnityEngine;
using System.Collections;
public class KrajIStatistika : MonoBehaviour {
	public GameObject kutija1;
	public GameObject kutija2;
	public GameObject kutija3;
	public TextMesh Opis1;
	public TextMesh Opis2;
	public TextMesh Opis3;
	/// <summary>
	/// Indices 0–24 line up with Achievements.boolach, the teksture array and the PlayerPrefs keys
	/// read in Start.
	/// </summary>
	private string[] tekstOpis; //maksimalno 24 achievementa
	private string[] tekstOpisNeispunjeni;//maksimalno 24 achievementa
	public Texture[] teksture;
	public Texture providna;
	public Camera kamera;
	//PREUZIMANJE BROJA ISKUSTAVA, UBIJENIH I ENDOVERSKOG VREMENA I NJIHOVO ISPISIVANJE NA EKRANU
	public int experience; // iskustvo dobijeno u toj partiji
	public int killedZombiez; //ubijeni zombiji u toj partiji
	public int totalxp; //ukupno iskustvo
	public int totalkilled; //ukupno ubijenih
	public float vremeigre; //trajanje  aktuelne partije
	public float ukupnovreme; //ukupno vreme igranja
	public string vremehms;
	public string ukupnovremehms;
	public TextMesh ExperienceText;
	public TextMesh KilledZombiezText;
	public TextMesh TotalxpText;
	public TextMesh VremeigreText;
	public TextMesh UkupnovremeText;
	public TextMesh OpisAcivmentaText;
	public GameObject PlayAgainDugme;
	public GameObject ReturnMenuDugme;
	public GameObject heydugme; //traka za high score
	public GameObject levodugme;
	public GameObject desnodugme;
	public GameObject pucajdugme;	
	public GameObject pausedugme;
	public GameObject AchPlaneOstvareni;
	public GameObject AchOstvareniSlika;
	public TextMesh OpisOstvareni;
	public GameObject OkDugme;
	public GameObject Check;
	/// <summary>
	/// Filled in IzracunajOstvareneAch in ascending order and read by Prikazi through index m.
	/// </summary>
	private int[] uovojpartiji; //redni brojevi ostvarenih Ach u ovoj partiji umanjeni za jedan
	/// <summary>
	/// Holds three slots for achievements among the first Achievements.m that are neither unlocked
	/// this game nor already stored.
	/// </summary>
	private int[] omoguceni; // redni brojevi koji se vezu za omoguceni ach u partiji, umanjeni za jedan
	/// <summary>
	/// An entry is true only when its PlayerPrefs key equals 1.
	/// </summary>
	private bool[] iz_memorije;//da li je ach ostvaren vec
	/// <summary>
	/// Set false once Start schedules the first card, so the first card is started only once.
	/// </summary>
	private bool kontr1=true; //kada se uklone teteksture achievementova onda pise ono sta je u tekstu a ne redni broj tekture
	/// <summary>
	/// Used only when br is 0: it lets Update reveal the screen a single time, then is cleared.
	/// </summary>
	private bool kontr2=true;//ako je za ovu partiju broj ostvarenih ach 0 onda uci ovde i omoguci dugmice, svetlo, X, yesno
	private Vector3 pozicija2;
	/// <summary>
	/// True from the start of Skloni until the end of Prikazi. OK clicks are ignored while it is
	/// set.
	/// </summary>
	private bool boolPrikazuje;
	private int br;//broj ostvarenih ach u ovoj partiji
	private int m; //brojac ostvarenih achievementova. da se kad se klikne na ok ne prikazuje isti ach ponovo
	public GameObject weaponcreator;
	public AudioSource pljas;
	public AudioSource swoosh;
	public AudioSource Dugmence;
	
	public int brojacgameovera;
	public GameObject Game;
	public GameObject ZaAchievemente;
	public GameObject okdugmeTamno;

	void Start(){
		weaponcreator.SetActive(false);
		pozicija2=AchPlaneOstvareni.transform.position;
		// Keeps the stats screen invisible while achievement cards are shown. OkClick and Update
		// switch it back on.
		renderer.enabled=false; //da  ne  puca gejm pri  sadrzaj
		//sve achievemente storuj u niz
		tekstOpis = new string[25];
		tekstOpis[0]="Kill 5 zombies";
		tekstOpis[1]="Collect laser sword";
		tekstOpis[2]="10 zombies combo";
		tekstOpis[3]="Collect 5 boxes";
		tekstOpis[4]="Kill 25 zombies";
		tekstOpis[5]="Collect chainsaw";
		tekstOpis[6]="Kill 100 zombies";
		tekstOpis[7]="Upgrade handgun";
		tekstOpis[8]="50 zombie combo";
		tekstOpis[9]="Collect laser cannon";
		tekstOpis[10]="50 near death kills";
		tekstOpis[11]="Upgrade rifle and laser sword";
		tekstOpis[12]="Kill Hulk";
		tekstOpis[13]="100 zombie combo";
		tekstOpis[14]="Upgrade chainsaw";
		tekstOpis[15]="Kill 500 zombies";
		tekstOpis[16]="Kill 100 zombies with starting weapon";
		tekstOpis[17]="Collect 50 boxes";
		tekstOpis[18]="Kill two kings";
		tekstOpis[19]="Kill 100 zombies with full health";
		tekstOpis[20]="Kill 1000 zombies";
		tekstOpis[21]="200 zombies combo";
		tekstOpis[22]="Upgrade laser cannon";
		tekstOpis[23]="Kill 10 kings";
		tekstOpis[24]="Kill 2000 zombies";
		
		tekstOpisNeispunjeni = new string[25];
		tekstOpisNeispunjeni[0]="Kill 5 zombies";
		tekstOpisNeispunjeni[1]="Collect laser sword";
		tekstOpisNeispunjeni[2]="10 zombies combo";
		tekstOpisNeispunjeni[3]="Collect 5 boxes";
		tekstOpisNeispunjeni[4]="Kill 25 zombies";
		tekstOpisNeispunjeni[5]="Collect chainsaw";
		tekstOpisNeispunjeni[6]="Kill 100 zombies";
		tekstOpisNeispunjeni[7]="Upgrade handgun - 1000 more total xp";
		tekstOpisNeispunjeni[8]="50 zombie combo";
		tekstOpisNeispunjeni[9]="Collect laser cannon";
		tekstOpisNeispunjeni[10]="50 near death kills - with less than 30 health";
		tekstOpisNeispunjeni[11]="Upgrade rifle and laser sword - 3000 more total xp";
		tekstOpisNeispunjeni[12]="Kill Hulk";
		tekstOpisNeispunjeni[13]="100 zombie combo";
		tekstOpisNeispunjeni[14]="Upgrade chainsaw - 8000 more total xp";
		tekstOpisNeispunjeni[15]="Kill 500 zombies";
		tekstOpisNeispunjeni[16]="Kill 100 zombies with starting weapon";
		tekstOpisNeispunjeni[17]="Collect 50 boxes";
		tekstOpisNeispunjeni[18]="Kill two kings";
		tekstOpisNeispunjeni[19]="Kill 100 zombies with full health";
		tekstOpisNeispunjeni[20]="Kill 1000 zombies";
		tekstOpisNeispunjeni[21]="200 zombies combo";
		tekstOpisNeispunjeni[22]="Upgrade laser cannon - 25000 more total xp";
		tekstOpisNeispunjeni[23]="Kill 10 kings";
		tekstOpisNeispunjeni[24]="Kill 2000 zombies";
		omoguceni=new int[3];
		iz_memorije = new bool[25];
		for(int j=0; j<25; j++){
			iz_memorije[j]=false;	
		}
		
		//PROVERAVAJ DA LI JE DESIO
		if(PlayerPrefs.GetInt("Ach5Z")==1){ //da li je zadovoljen uslov za ovaj ach
			iz_memorije[0]=true;
		}
		if(PlayerPrefs.GetInt("AchLmac")==1){
			iz_memorije[1]=true;
		}
		if(PlayerPrefs.GetInt("AchFr")==1){
			iz_memorije[2]=true;
		}
		if(PlayerPrefs.GetInt("Ach5K")==1){
			iz_memorije[3]=true;
		}
		if(PlayerPrefs.GetInt("Ach25Z")==1){
			iz_memorije[4]=true;
		}	
		if(PlayerPrefs.GetInt("AchTes")==1){
			iz_memorije[5]=true;
		}		
		if(PlayerPrefs.GetInt("Ach100Z")==1){
			iz_memorije[6]=true;
		}
		if(PlayerPrefs.GetInt("AchBoljiP")==1){
			iz_memorije[7]=true;
		}
		if(PlayerPrefs.GetInt("AchFrI")==1){
			iz_memorije[8]=true;
		}	
		if(PlayerPrefs.GetInt("AchTop")==1){
			iz_memorije[9]=true;
		}		
		if(PlayerPrefs.GetInt("AchYipp")==1){
			iz_memorije[10]=true;
		}
		if(PlayerPrefs.GetInt("AchBMIP")==1){
			iz_memorije[11]=true;
		}
		if(PlayerPrefs.GetInt("AchHulk")==1){
			iz_memorije[12]=true;
		}
		if(PlayerPrefs.GetInt("AchFrII")==1){
			iz_memorije[13]=true;
		}
		if(PlayerPrefs.GetInt("AchBoljaTes")==1){
			iz_memorije[14]=true;
		}		
		if(PlayerPrefs.GetInt("Ach500Z")==1){
			iz_memorije[15]=true;
		}
		if(PlayerPrefs.GetInt("AchKitch")==1){
			iz_memorije[16]=true;
		}
		if(PlayerPrefs.GetInt("Ach50K")==1){
			iz_memorije[17]=true;
		}	
		if(PlayerPrefs.GetInt("AchKingMali")==1){
			iz_memorije[18]=true;
		}		
		if(PlayerPrefs.GetInt("AchNoScr")==1){
			iz_memorije[19]=true;
		}
		if(PlayerPrefs.GetInt("Ach1000Z")==1){
			iz_memorije[20]=true;
		}
		if(PlayerPrefs.GetInt("AchFrIII")==1){
			iz_memorije[21]=true;
		}
		if(PlayerPrefs.GetInt("AchBoljiTop")==1){
			iz_memorije[22]=true;
		}		
		if(PlayerPrefs.GetInt("AchKing")==1){
			iz_memorije[23]=true;
		}
		if(PlayerPrefs.GetInt("Ach2000Z")==1){
			iz_memorije[24]=true;
		}
				
		AchPlaneOstvareni.SetActive(false);
		// Hides every child as well, since activating the panel later does not restore children
		// that were switched off one by one.
		for(int brojac=0; brojac<AchPlaneOstvareni.transform.childCount; brojac++){
			AchPlaneOstvareni.transform.GetChild(brojac).gameObject.SetActive(false);
		}

		levodugme.SetActive(false);
		desnodugme.SetActive(false);
		pucajdugme.SetActive(false);
		pausedugme.SetActive(false);
		
		experience = InstantiateZombie.experience;
		// Adds the kills to the inspector value of killedZombiez rather than replacing it.
		killedZombiez = killedZombiez + InstantiateZombie.brojmrtvih;
		totalxp = InstantiateZombie.totalxp;
		totalkilled = PlayerPrefs.GetInt("killedzombies");
		// For example, 120 stored and 15 killed this game gives 135, written back before display.
		totalkilled = totalkilled+killedZombiez;
		PlayerPrefs.SetInt("killedzombies", totalkilled);
		PlayerPrefs.SetInt("experience", totalxp);
		PlayerPrefs.SetInt("experience1" , InstantiateZombie.totalxp1);
		PlayerPrefs.SetInt("experience2" , InstantiateZombie.totalxp2);
		PlayerPrefs.SetInt("experience3" , InstantiateZombie.totalxp3);
		PlayerPrefs.SetInt("experience4" , InstantiateZombie.totalxp4);
		
		vremeigre=Time.timeSinceLevelLoad;
		// For example, 3725.4 s gives 3725.4/3600 → 1 h, 125.4/60 → 2 min and 125.4%60 → 5 s,
		// shown as "1:2:5" with no zero padding.
		vremehms=((int)(vremeigre/3600)).ToString()+":"+((int)((vremeigre%3600)/60)).ToString()+":"+((int)((vremeigre%3600)%60)).ToString();
		ukupnovreme=PlayerPrefs.GetFloat("vreme");
		ukupnovreme=ukupnovreme+vremeigre;
		ukupnovremehms=((int)(ukupnovreme/3600)).ToString()+":"+((int)((ukupnovreme%3600)/60)).ToString()+":"+((int)((ukupnovreme%3600)%60)).ToString();
		PlayerPrefs.SetFloat("vreme", ukupnovreme);
		ExperienceText.text=experience.ToString();
		KilledZombiezText.text=killedZombiez.ToString();
		TotalxpText.text=totalxp.ToString();
		VremeigreText.text=vremehms;
		UkupnovremeText.text=ukupnovremehms;
		
		// Must run before the br > 0 test below, because it sets br and uovojpartiji.
		IzracunajOstvareneAch();
		
		//za proveravanje da li da se iskoci reklama posle game overa
		if(PlayerPrefs.HasKey("brojacgameovera"))
		{
			brojacgameovera = PlayerPrefs.GetInt("brojacgameovera");
			brojacgameovera++;
			if(brojacgameovera==10)
			{
				brojacgameovera=0;	
			}
			PlayerPrefs.SetInt("brojacgameovera", brojacgameovera);
		}
		else PlayerPrefs.SetInt("brojacgameovera", 1);
		
		// Shows the first unlocked card (index 0). Later cards are shown through OK clicks as m
		// advances.
		if(br>0 && kontr1){ //da kontr1 bude sigurnosni sistem
			boolPrikazuje = true;
			StartCoroutine(Prikazi(0));
			kontr1=false;
		}
		
		if(startUp.LogovanNaGoogle){
			Game.SendMessage("ZapamtiNaCloud");
			Game.SendMessage("PosaljiSkorNaGoogle", experience);
		}
		StartCoroutine(DrugeReklame());
	}
	
	/// <summary>
	/// Redisplays the stats. If the in-memory totalxp is below the stored value, this game's
	/// experience is added to it: stored 5000, totalxp 4000 and experience 300 show 5300.
	/// </summary>
	public void SaGoogleta(){
		int vrednost=0;
		vrednost=PlayerPrefs.GetInt("experience");
		if(totalxp<vrednost)
			vrednost=vrednost+experience;
		
		ExperienceText.text=experience.ToString();
		KilledZombiezText.text=killedZombiez.ToString();
		TotalxpText.text = vrednost.ToString();
		VremeigreText.text=vremehms;
		UkupnovremeText.text=ukupnovremehms;
	}
	
	/// <summary>
	/// Does the same as the OK raycast in Update. When m reaches br, Skloni leaves boolPrikazuje
	/// set with no Prikazi to clear it, so further OK clicks are ignored.
	/// </summary>
	public void OkClick(){
		if(!boolPrikazuje){
		 StartCoroutine(Skloni());
		if(m<br){
			StartCoroutine(Prikazi(m));
		}
		else{
			// Sends state 8 to MOGAGlavni, then shows every child of this object.
			GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 8);	//da budu prikazane dodatne stvari, heyscore, pause, ...
			for(int i=0; i<gameObject.transform.childCount; i++){
				renderer.enabled=true;
				gameObject.transform.GetChild(i).gameObject.SetActive(true);
			}
			StartCoroutine(PrikazivanjeLogika());
			}
		}
	}
	
	void Update () {	
		// The OK-button raycast is handled here only while there are unlocked cards to page
		// through.
		if(br>0) //ako je br = 0 to znaci da nemam nijedan otkljkan ach i ne ulazim ovde. br=0 znaci i kontr2 = true sto znaci da sam posle
		{ // if petlje za prikazivanja achievmenata izlazim iz if(br>0) pre nego li sam resetovao kontr1 i a onda odskocim u else if petlju sto je pogresno
			if(Input.GetMouseButtonDown(0)){
				Ray ray = kamera.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(Physics.Raycast(ray, out hit)){
					if(hit.transform==OkDugme.transform && !boolPrikazuje){ //prikazi tekstove 
						StartCoroutine(Skloni());
						if(m<br){
							StartCoroutine(Prikazi(m));
						}
						else{
							GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 8);
							for(int i=0; i<gameObject.transform.childCount; i++){
								renderer.enabled=true;
								gameObject.transform.GetChild(i).gameObject.SetActive(true);
							}
							StartCoroutine(PrikazivanjeLogika());
						}
					}
				}
			}
		}
		else if(kontr2){
				GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 8); //truc da treba da se poremeti stranica 
				// The loop stops at childCount-1, so the last child stays inactive on this path,
				// unlike the OK path.
				for(int i=0; i<gameObject.transform.childCount-1; i++){
					renderer.enabled=true;
					gameObject.transform.GetChild(i).gameObject.SetActive(true);
				}
				StartCoroutine(PrikazivanjeLogika());
				kontr2=false;
			}
		// Runs every frame on both paths, so the buttons respond whenever their colliders can be
		// hit.
		Klik();
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		Game.SendMessage("ObustaviReklame");	
		}
	}
	
	/// <summary>
	/// The 0.3 s wait lets the previous card's slide-out begin first. The panel is then moved back
	/// to its saved position and given the texture and text of uovojpartiji[n]. The slide-in and
	/// check animations take about 1.75 s in all, after which m moves to the next card and clicks
	/// are accepted again.
	/// </summary>
	IEnumerator Prikazi(int n){	
		yield return new WaitForSeconds(0.3f);	
		kontr1=false;
		AchPlaneOstvareni.SetActive(true);
		AchPlaneOstvareni.transform.position=pozicija2;
		int i=0;
		while(i<AchPlaneOstvareni.transform.childCount){
			AchPlaneOstvareni.transform.GetChild(i).gameObject.SetActive(true);
			i++;
		}
		AchOstvareniSlika.renderer.material.mainTexture = teksture[uovojpartiji[n]];
		OpisOstvareni.text=tekstOpis[uovojpartiji[n]];
		AchPlaneOstvareni.animation.Play("DolaziSDesna");
		yield return new WaitForSeconds(0.07f);
		if(glavna_skripta.boolsoundon)
			swoosh.Play();
		yield return new WaitForSeconds(0.93f);
		AchPlaneOstvareni.animation.Play("NalepiCheck1");
		yield return new WaitForSeconds(0.45f);
		if(glavna_skripta.boolsoundon)
			pljas.Play();
		m++;
		boolPrikazuje=false;
	}
	
	/// <summary>
	/// Blocks clicks at once. After 0.7 s it moves Check far off screen to x = -100, so the next
	/// card starts without the tick.
	/// </summary>
	IEnumerator Skloni(){
		boolPrikazuje=true;
		AchPlaneOstvareni.animation.Play("OdlaziNaLevo");
		yield return new WaitForSeconds(0.7f);
		Check.transform.position=new Vector3(-100, 0, 0);
	}
	
	/// <summary>
	/// Only the first Achievements.m indices are checked, and nothing runs past 25 entries. The
	/// first loop makes br equal to ach, which sizes uovojpartiji; br is then reset and reused as
	/// the fill count. For example, m = 4, boolach [F,T,F,T] and stored [T,F,F,F] give omoguceni
	/// [2], uovojpartiji [1,3,…] and br = 2.
	/// </summary>
	void IzracunajOstvareneAch(){
		int poz=0;
		int ach=Achievements.m;
		Debug.Log ("De puknes u usta te..."+Achievements.m);
		if(ach<26){	//za svaki slucaj zbog OMG error bag-a
		for(int i=0; i<ach; i++) 
		{
			br++; // min = 0; pozicije [0...m-1];
		}
		if(br!=0)
			uovojpartiji = new int[br];
		br=0;
		for(int bo=0; bo<ach; bo++){
			Debug.Log("bo = "+bo);
			if(!Achievements.boolach[bo] && !iz_memorije[bo]){
				Debug.Log("p = "+poz);
				omoguceni[poz]=bo;
				Debug.Log("REDNI BROJ OMOGUCENOG achievementa : "+bo+"i opis :"+tekstOpis[bo]);
				poz++;
				if(poz>3){Debug.Log("GRESKA");}
			}
			if(Achievements.boolach[bo]){
				uovojpartiji[br]=bo;
				br++;
			}	
		}
		}
		Debug.Log("De puknes br : "+br);
		if(br>0){
			// State 7 is sent only when at least one card will be shown. ProveriIPosaljiAch below
			// is sent every time.
			GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 7);
		}
		ZaAchievemente.SendMessage("ProveriIPosaljiAch");
	}
	
	IEnumerator PrikazivanjeLogika(){
		yield return new WaitForSeconds(0.3f);
	}
	
	/// <summary>
	/// Restores timeScale to 1 before reloading, so the reloaded level does not start frozen.
	/// </summary>
	public void PlayAgainClick(){
		GameObject sve = GameObject.Find("sve ide ovde");
		if(glavna_skripta.boolsoundon)
			Dugmence.Play();
		sve.SendMessage("SetujPromenljive");
		Game.SendMessage("ObustaviReklame");
		Game.SendMessage("FlurryQuitContinue");
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void HomeClick(){
		GameObject sve = GameObject.Find("sve ide ovde");
		if(glavna_skripta.boolsoundon)
			Dugmence.Play();
		Time.timeScale=1;
		sve.SendMessage("SetujPromenljive");
		Game.SendMessage("FlurryQuitEndGame");
		Game.SendMessage("leadboltexit");
		// A missing key defaults to 1, so the first return to the menu stores 0. Scene index 2 is
		// then loaded.
		int x=PlayerPrefs.GetInt("drugiekranprikazan4", 1);
		x--;
		PlayerPrefs.SetInt("drugiekranprikazan4", x);
		Application.LoadLevel(2);
	}
	
	public void TopClick(){
		GameObject sve = GameObject.Find("sve ide ovde");
		if(glavna_skripta.boolsoundon)
			Dugmence.Play();
		Game.SendMessage("TabelaGoogleSuperlige");
	}
	
	/// <summary>
	/// Repeats the PlayAgainClick, HomeClick and TopClick actions for mouse clicks raycast through
	/// kamera.
	/// </summary>
	void Klik(){
		if(Input.GetMouseButtonDown(0)){
		Ray ray;
		ray=kamera.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit)){
			if(hit.transform == PlayAgainDugme.transform){ //restart
				GameObject sve = GameObject.Find("sve ide ovde");
				if(glavna_skripta.boolsoundon)
					Dugmence.Play();
				sve.SendMessage("SetujPromenljive");
				Game.SendMessage("ObustaviReklame");
				Game.SendMessage("FlurryQuitContinue");
				Time.timeScale=1;
				Application.LoadLevel(Application.loadedLevel);
				}
			else if(hit.transform==ReturnMenuDugme.transform){
				GameObject sve = GameObject.Find("sve ide ovde");
				if(glavna_skripta.boolsoundon)
					Dugmence.Play();
				Time.timeScale=1;
				sve.SendMessage("SetujPromenljive");
				Game.SendMessage("FlurryQuitEndGame");
				Game.SendMessage("leadboltexit");
				int x=PlayerPrefs.GetInt("drugiekranprikazan4", 1);
				x--;
				PlayerPrefs.SetInt("drugiekranprikazan4", x);
				Application.LoadLevel(2);
				}
			else if(hit.transform==heydugme.transform){
				if(glavna_skripta.boolsoundon)
					Dugmence.Play();
				Game.SendMessage("TabelaGoogleSuperlige");
				}
			}
		}
	}

	IEnumerator ShareOnFacebook(){
		yield return null;
	}
	
	/// <summary>
	/// Sends reklame2 to Game, then ends one frame later.
	/// </summary>
	IEnumerator DrugeReklame(){
		Game.SendMessage("reklame2");
		yield return null;
	}
	
	IEnumerator SaveScore(){
		yield return null;
	}
	
	void kooolbekFUNKCIJA(bool success){
		}
}
