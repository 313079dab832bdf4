/*
 * Runs the continue-or-end dialog shown when the player dies. When enabled, it freezes time and
 * moves itself to a fixed local position. Taps on its two 3D buttons are found by raycast: a press
 * shows a darkened copy of the button, and the release triggers the action. The Continue button
 * asks the object found by name to play a video with argument 2, and End Game finishes the run.
 * PuknitePartikli restores time, plays the effects beside the player and then hides the dialog.
 */
using UnityEngine;
using System.Collections;

public class SkriptaZaContinue : MonoBehaviour {
	public Transform DugmeContinue;
	public Transform DugmeEndGame;
	public GameObject TamnoDugmeCont;
	public GameObject TamnoDugmeEnd;
	public AudioSource Dugmence;
	public GameObject igrac;
	public Camera kamera;
	public GameObject Game;
	public GameObject Partikli;
	public ParticleEmitter zlato;
	public ParticleEmitter srebro;
	public GameObject MunjeIGromovi;
	public AudioSource paybacktime;


	private Vector3 pozicija=new Vector3(0,0,4.14f);
	// Use this for initialization
	void Start () {
		
	}

	void OnEnable(){
		// Gameplay stays frozen while the dialog is up; ZavrsiIgru and PuknitePartikli set the
		// time scale back to 1.
		Time.timeScale=0f;
		gameObject.transform.localPosition=pozicija;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Ray ray=kamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit)){
				// A press only darkens the button. The action waits for the release, so a press
				// dragged off the button does nothing.
				if(hit.transform==DugmeContinue.transform){
					if(PlayerPrefs.GetInt("zvuci")==1)Dugmence.Play();
					TamnoDugmeCont.SetActive(true);
				}else if(hit.transform==DugmeEndGame.transform){
					if(PlayerPrefs.GetInt("zvuci")==1)Dugmence.Play();
					TamnoDugmeEnd.SetActive(true);
				}
			}
		}

		if(Input.GetMouseButtonUp(0)){
			// Both darkened copies are hidden on any release, whether or not the raycast hits.
			TamnoDugmeCont.SetActive(false);
			TamnoDugmeEnd.SetActive(false);
			Ray ray=kamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit)){
				if(hit.transform==DugmeContinue.transform){
					GameObject.Find("AdColonyObjekat").SendMessage("pustiVideo",2);
				}else if(hit.transform==DugmeEndGame.transform){
					ZavrsiIgru();
				}
			}
		}		
	}

	public void ZavrshiClick(){
		if(PlayerPrefs.GetInt("zvuci")==1) Dugmence.Play();
		ZavrsiIgru();
	}

	public void NastaviClick(){
		if(PlayerPrefs.GetInt("zvuci")==1) Dugmence.Play();
		GameObject.Find("AdColonyObjekat").SendMessage("pustiVideo",2);

	}

	private void ZavrsiIgru(){
		// The no-video dialog holder is moved to (400,400,400) only while its x is below 100.
		if(GameObject.Find("HolderZaDijalogNemaVidea").transform.position.x<100){
			GameObject.Find("HolderZaDijalogNemaVidea").transform.position=new Vector3(400,400,400);
		}
		Time.timeScale=1;
		igrac.SendMessage("DefinitivnoUmire");
		gameObject.SetActive(false);
	}


	private void NastaviIgru(){
		Game.SendMessage("ObustaviReklame");
		Game.SendMessage("KupljenContinue");
		StartCoroutine(PuknitePartikli());
		if(GameObject.Find("HolderZaDijalogNemaVidea").transform.position.x<100){
			GameObject.Find("HolderZaDijalogNemaVidea").transform.position=new Vector3(400,400,400);
		}
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",4,SendMessageOptions.DontRequireReceiver);
	}

	private void GetJar(){
		Debug.Log("GetJar pritisnut");
	}


	public IEnumerator PuknitePartikli(){
		Time.timeScale=1f;
		// The dialog is moved away instead of deactivated, so this coroutine keeps running until
		// the last line deactivates it.
		gameObject.transform.position=new Vector3(300,300,300);
		// Whether the player's first child is active picks the side. For example, a player at x=10
		// with the child active puts the particles at (11.5,1.3,0), and with it inactive at
		// (8.5,1.3,0).
		if(igrac.transform.GetChild(0).gameObject.activeSelf){
			Partikli.transform.position=new Vector3(igrac.transform.position.x+1.5f,1.3f,0);
		}else{
			Partikli.transform.position=new Vector3(igrac.transform.position.x-1.5f,1.3f,0);
		}	
		Partikli.SetActive(true);

		igrac.SendMessage("NastaviIgru");
		// WaitForSeconds uses scaled time, so it needs the time scale of 1 set above. In total,
		// 0.4 + 2.6 = 3 s pass before the cleanup.
		yield return new WaitForSeconds(0.4f);

		MunjeIGromovi.SetActive(true);
		if(glavna_skripta.boolsoundon)paybacktime.Play();
		yield return new WaitForSeconds(2.6f);
		MunjeIGromovi.SetActive(false);
		Partikli.SetActive(false);
		gameObject.SetActive(false);

	}

}
