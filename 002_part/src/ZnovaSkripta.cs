/*
 * RaycastFunct casts a ray from Kamera through a screen point shifted 4.71 along z and returns the
 * hit transform's name, or an empty string when nothing is hit.
 */
using UnityEngine;

public class ZnovaSkripta : MonoBehaviour 
{

	public Camera Kamera;
	string rez;
	
	void  Start () 
	{
						
	}
	
	void  Update () 
	{
		
	}
	
	string RaycastFunct (Vector3 tach)
	{
		 RaycastHit rchit;
						
		Ray r = Kamera.ScreenPointToRay(tach+Vector3.forward*4.71f);
		if (Physics.Raycast(r,out rchit))
		{
			return rchit.transform.name;
		}
		return string.Empty;
	}
	
}
