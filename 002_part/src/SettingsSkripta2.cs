/*
 * Shows a panel that freezes game time while it is enabled. OnEnable sets Time.timeScale to 0, and
 * every close path through Escape, DugmePlayFromMissions or Iksic sets it back to 1 and
 * deactivates the parent object.
 */
using UnityEngine;

public class SettingsSkripta2 : MonoBehaviour 
{

	public GameObject DugmePlayFromMissions;
	public GameObject TamnoDugmePlayFromMissions;
	public GameObject Iksic;
	
	
	public AudioSource Dugmence;
	
	public Camera kamera;
	
	void  OnEnable () 
	{
	
		Time.timeScale = 0;
	}
	
		void  Update (){
		
        
		// Update still runs at timeScale 0, so input is read here. Only Escape also returns
		// MOGAGlavni to state 4 and plays the click sound.
		if (Input.GetKeyUp(KeyCode.Escape))  {
			
			DeaktivirajTamne();
			if (Kontroler.soundon == true)
			Dugmence.Play();
			GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",4);
			Time.timeScale = 1;
			gameObject.transform.parent.gameObject.SetActive(false);
        }
		
		if (Input.GetMouseButtonDown(0))
		{													
			
			RaycastHit rchitdugme;
			
			
			Ray rDugme = kamera.ScreenPointToRay(Input.mousePosition);
		

			if (Physics.Raycast(rDugme,out rchitdugme))
			{
				if (rchitdugme.transform == DugmePlayFromMissions.transform)
				{
					if (Kontroler.soundon == true)
					Dugmence.Play();
					TamnoDugmePlayFromMissions.SetActive(true);

				}
			}			
		}
		
		if (Input.GetMouseButtonUp(0))
		{	
			
			// The highlight is cleared before the raycast, so it disappears even when the release
			// misses.
			DeaktivirajTamne();
			
			RaycastHit rchit;
			
			Ray r = kamera.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(r,out rchit))
			{
				if (rchit.transform == DugmePlayFromMissions.transform)
				{
					Time.timeScale = 1;
					gameObject.transform.parent.gameObject.SetActive(false);
				}
				else if (rchit.transform == Iksic.transform)
				{
					
					Time.timeScale = 1;
					gameObject.transform.parent.gameObject.SetActive(false);
				}
			}
		}
	}

	void DeaktivirajTamne  ()
	{
		TamnoDugmePlayFromMissions.SetActive(false);
	}
	
}
