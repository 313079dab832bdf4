/*
 * Holds a static LogovanNaGoogle flag, false at start, and two private long values, 30 and 20. Its
 * public methods take either no argument or a single string.
 */
using UnityEngine;

public class startUp : MonoBehaviour
{

    /// <summary>
    /// Static, so every instance shares it and it keeps its value across scene loads for the life
    /// of the application.
    /// </summary>
    public static bool LogovanNaGoogle = false;
    long cenazareklame = 30;
    long cenazanastavak = 20;

    public void SkloniReklame()
    {

    }

    public void NastaviIgru()
    {

    }

	void Awake()
	{
	}


	void OnApplicationQuit()
	{
	}

	public void EnsureUserReceiver(string userJson)
	{

	}

	public void GetLicensesReceiver(string licensesJson)
	{

	}
	
	
	public void GetRecommendedPricesReceiver(string recommendedPricesJson)
	{

	}

	public void ShowPageReceiver(string responseJson)
	{

	}

	public void GetUnmanagedProductLicensesReceiver(string licensesJson)
	{

	}


	public void UnityInteropCallbackLoggingReceiver(string message)
	{

	}

	private void DoBasicInteropTests()
	{
	}

}
