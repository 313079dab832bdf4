using UnityEngine;

public class iOSzaKraj : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Logovan()
    {
        // Stores 1 under the "Face" key so later sessions can read that login succeeded.
        PlayerPrefs.SetInt("Face", 1);        
    }

    public void NijeLogovan()
    {
        
    }

    public void UhvatiIme(string ime)
    {
        // Overwrites any previously stored player name with the received one.
        PlayerPrefs.SetString("ImeIgraca", ime);
    }
    

}
