using UnityEngine;

public class PozadinaParalax : MonoBehaviour {
 	public Transform Igrac;	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The background follows 70% of the player's x, clamped to ±24, moving at most 0.25 units
		// per frame.
		gameObject.transform.position=Vector3.MoveTowards(	gameObject.transform.position,
														new Vector3( Mathf.Clamp( Igrac.position.x*0.7f, -24, 24 ),transform.position.y,transform.position.z), 
														0.25f);
	}
}
