using UnityEngine;

/// <summary>
/// Suspends ads, stops the background object and then loads scene index 1 at once.
/// </summary>
public class LoadingEkranSkripta : MonoBehaviour {

public GameObject pozadinska;
public GameObject Gamre;

	// Use this for initialization
	void Start () {
		
		Gamre.SendMessage("ObustaviReklame");
		pozadinska.SetActive(false);
		Application.LoadLevel(1);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
