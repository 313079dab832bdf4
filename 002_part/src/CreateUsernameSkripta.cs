/*
 * Acts as a short transition screen. Start resets the time scale, shows the spinner, steps the
 * "upute" counter to decide whether to show the instructions, and hides the menu. After 1.5
 * seconds the coroutine saves "kliknuoOK" and the player name, shows the loading holder and
 * deactivates this object.
 */
using UnityEngine;
using System.Collections;

public class CreateUsernameSkripta : MonoBehaviour {

	
	
	
	
	public GameObject HolderLoading;
	public GameObject HolderMeni;
	public GameObject DugmeOK;
	public Camera kamera;
	public GUIStyle textbox;
	public GUIStyle textbox2;
	public GUIStyle textbox3;
	public GUIStyle textbox4;
	public GUIStyle textbox5;
	public AudioSource Dugmence;
	private string stringtoedit="Player";
	public GameObject spinner;
	public GameObject uputstvo;
	
	
	int temp;
	
	
	// Use this for initialization
	void Start () {
		// Moves the dialog holder to (400, 400, 400) when its x is below 100. Find requires that
		// object to be active.
		if(GameObject.Find("HolderZaDijalogNemaVidea").transform.position.x< 100)
		{
			GameObject.Find("HolderZaDijalogNemaVidea").transform.position=new Vector3(400, 400, 400);
		}
		
		
		// WaitForSeconds in the coroutine uses scaled time, so a time scale left at 0 would stall
		// the switch to loading.
		Time.timeScale=1;
		
		spinner.SetActive(true);
		
		// The first run only stores 1. After that the stored value cycles 1→2→3→1, and
		// instructions show when it reads 1. For example, runs 2, 5 and 8 show them.
		if(!PlayerPrefs.HasKey("upute"))
		{
			PlayerPrefs.SetInt("upute", 1);
		}
		else{
			temp=PlayerPrefs.GetInt("upute");
			
			if(temp==1)
			{
				uputstvo.SetActive(true);
				
			}
			
			temp=temp+1;
			
			if(temp==4)
			{
				temp=1;
			}
			PlayerPrefs.SetInt("upute",temp);
			}
		
		HolderMeni.SetActive(false);
		
		
		StartCoroutine(CekajJednuSekundu());
	}
	
	
	IEnumerator CekajJednuSekundu()
	{
		// stringtoedit is private and set only at its declaration, so the saved "ImeIgraca" is
		// "Player".
		yield return new WaitForSeconds(1.5f);
		
		PlayerPrefs.SetInt("kliknuoOK", 1);
		PlayerPrefs.SetString("ImeIgraca", stringtoedit);
			
			
			HolderLoading.SetActive(true);	
			gameObject.SetActive(false);
			
			
			
		if(PlayerPrefs.HasKey("kliknuoOK")&& PlayerPrefs.GetInt("kliknuoOK")==1)
		{
			HolderLoading.SetActive(true);	
			gameObject.SetActive(false);
		}
		
		
	}
	
	
	
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
