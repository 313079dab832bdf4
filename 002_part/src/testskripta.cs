using UnityEngine;

public class TestSkripta : MonoBehaviour
{
    public TextMesh poruka;

	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        
	}

    private void nasaFunkcija( string txt )
    {

        // Assumes poruka is assigned; otherwise this throws.
        poruka.text = txt;
    }

   
}
