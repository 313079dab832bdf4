using UnityEngine;

/// <summary>
/// Receives the nasaFunkcija message that native code sends and raises nasaFunkcijaEvent with its
/// text, for listeners such as EventListener.
/// </summary>
public class Manager : MonoBehaviour
{
	public static event System.Action<string> nasaFunkcijaEvent;

	void nasaFunkcija(string txt)
	{
		if (nasaFunkcijaEvent != null)
			nasaFunkcijaEvent(txt);
	}
}
