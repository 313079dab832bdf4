/*
 * Relays each Manager.nasaFunkcijaEvent location string to Binder.facebook, but only while this
 * component is enabled.
 */
using UnityEngine;

public class EventListener : MonoBehaviour 
{
	
	void OnEnable()
	{
		Manager.nasaFunkcijaEvent  += nasaFunkcijaEvent;
	}
	
	void OnDisable()
	{
		Manager.nasaFunkcijaEvent  -= nasaFunkcijaEvent;
	}
	
	private void nasaFunkcijaEvent(string location) 
	{
		Binder.facebook(location);
	}
	
}
