/*
 * Runs the settings panel opened from the pause menu, using the same press-and-release raycast
 * scheme as the main settings panel but with two buttons plus Iksic. Escape, Iksic and XClick
 * return MOGAGlavni to state 3, show pausemenu and hide the settings background. The play button
 * and ResumeClick set state 4 instead and send Resume to zaPauzu. Each of these closes deactivates
 * the parent object rather than just this one, so the whole panel hierarchy is hidden.
 */
using UnityEngine;

public class SettingsSkripta1 : MonoBehaviour 
{
		public GameObject DugmePlayFromMissions;
		public GameObject DugmeBackToMenu;
		public GameObject TamnoDugmePlayFromMissions;
		public GameObject TamnoDugmeBackToMenu;
		public GameObject Iksic;
	
		public AudioSource Dugmence;
	
		public GameObject pausemenu;
		public GameObject glavni;
	
		public Camera kamera;
	
		public GameObject pozadinazasettings;
		public GameObject zaPauzu;
	
	void  Start () 
	{
		
	}
	void  Update (){
		
        
		if (Input.GetKeyUp(KeyCode.Escape))  {
			
			DeaktivirajTamne();
			if (Kontroler.soundon == true)
				Dugmence.Play();
			
			GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",3);
			pausemenu.SetActive(true);
			pozadinazasettings.SetActive(false);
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
				else if (rchitdugme.transform == DugmeBackToMenu.transform)
				{
					if (Kontroler.soundon == true)
					Dugmence.Play();
					TamnoDugmeBackToMenu.SetActive(true);
				}
				
				
			}			
		}
		
		if (Input.GetMouseButtonUp(0))
		{	
			
			// The dark copies are cleared before the raycast, so a release off both buttons still
			// removes the highlight.
			DeaktivirajTamne();
			
			RaycastHit rchit;
			
			Ray r = kamera.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(r,out rchit))
			{
				if (rchit.transform == DugmePlayFromMissions.transform)
				{
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",4);
					zaPauzu.SendMessage("Resume");
					pozadinazasettings.SetActive(false);
					gameObject.transform.parent.gameObject.SetActive(false);
				}
				else if (rchit.transform == DugmeBackToMenu.transform)
				{	
					// Going back to the menu only asks glavni to raise its dialog; this panel
					// stays open.
					glavni.SendMessage("PodigniDijalog");
				}
				else if (rchit.transform == Iksic.transform)
				{
					GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",3);
					pausemenu.SetActive(true);
					pozadinazasettings.SetActive(false);
					gameObject.transform.parent.gameObject.SetActive(false);
				}
	
			}
		}
	}
	
	/// <summary>
	/// XClick, ResumeClick and HomeClick repeat the Iksic, play and back-to-menu release actions,
	/// with the click sound first when Kontroler.soundon is true.
	/// </summary>
	public void XClick ()
	{
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje",3);
		if (Kontroler.soundon == true)
		Dugmence.Play();
		pausemenu.SetActive(true);
		pozadinazasettings.SetActive(false);
		gameObject.transform.parent.gameObject.SetActive(false);
	}
	
	public void ResumeClick()
	{
		GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 4);
		if (Kontroler.soundon == true)
		Dugmence.Play();
		
		zaPauzu.SendMessage("Resume");
		pozadinazasettings.SetActive(false);
		gameObject.transform.parent.gameObject.SetActive(false);
	}
	
	public void HomeClick()
	{
		if (Kontroler.soundon == true)
		Dugmence.Play();
		glavni.SendMessage("PodigniDijalog");
	}

	void DeaktivirajTamne  ()
	{
		TamnoDugmePlayFromMissions.SetActive(false);
		TamnoDugmeBackToMenu.SetActive(false);
	}
	
}
