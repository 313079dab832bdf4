/*
 * Wraps native functions of the iOS player build so game code can reach them through static
 * methods from anywhere. Each public method checks that the game is running on iPhone and only
 * then forwards its argument to the matching extern function. On every other platform the call
 * does nothing. The methods are static and touch no fields, so no instance is needed to call them.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class Binder : MonoBehaviour 
{
	
	/// <summary>
	/// "__Internal" binds to symbols linked statically into the iOS app, so these entry points
	/// exist only in that build.
	/// </summary>
	[DllImport ("__Internal")]
	private static extern void _facebook(string appSignature);
	[DllImport ("__Internal")]
	private static extern void _chartboost(string appSignature);
	[DllImport ("__Internal")]
	private static extern void _leadbolt(string appSignature);
	[DllImport ("__Internal")]
	private static extern void _postAch(string rb);
	[DllImport ("__Internal")]
	private static extern void _postScore(string sc);
	[DllImport ("__Internal")]
	private static extern void _leadboltexit(string appSignature);
	[DllImport ("__Internal")]
	private static extern void _MoreApps(string appSignature);
	[DllImport ("__Internal")]
	private static extern void _DugmeGuest(string appSignature);
	[DllImport ("__Internal")]
	private static extern void _KlikSkloniReklame(string appSignature);
	[DllImport ("__Internal")]
	private static extern void _ObustaviReklame(string appSignature);
	[DllImport ("__Internal")]
	private static extern void _RestorePurchase(string appSignature);
	[DllImport ("__Internal")]
	private static extern void _KlikNaContinue(string appSignature);
	
	[DllImport ("__Internal")]
	private static extern void _StartTutorijala(string appSignature);
	[DllImport ("__Internal")]
	private static extern void _StartGameplaya(string appSignature);
	
	/// <summary>
	/// The platform check keeps the extern call from running where the symbol is missing, which
	/// would throw an entry-point or DLL-not-found exception instead of doing nothing.
	/// </summary>
	public static void StartGameplaya(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_StartGameplaya(appSignature);
		}
	}
	
	public static void StartTutorijala(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_StartTutorijala(appSignature);
		}
	}
	
	public static void KlikNaContinue(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_KlikNaContinue(appSignature);
		}
	}
	
	public static void RestorePurchase(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_RestorePurchase(appSignature);
		}
	}

	public static void ObustaviReklame(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_ObustaviReklame(appSignature);
		}
	}
	
	public static void KlikSkloniReklame(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_KlikSkloniReklame(appSignature);
		}
	}
	
	public static void DugmeGuest(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_DugmeGuest(appSignature);
		}
	}
	
	/// <summary>
	/// Like the other wrappers, this passes its argument through unchanged; EventListener calls it
	/// with the location string raised by Manager.
	/// </summary>
	public static void facebook(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_facebook(appSignature);
		}
	}
	
	public static void chartboost(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_chartboost(appSignature);
		}
	}
	
	public static void leadbolt(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_leadbolt(appSignature);
		}
	}
	
	/// <summary>
	/// The achievement number is sent as its decimal text, so 12 becomes "12".
	/// </summary>
	public static void postAch(int rb) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_postAch(rb.ToString());
		}
	}
	
	/// <summary>
	/// The score string is forwarded as given, so the caller decides its format.
	/// </summary>
	public static void postScore(string sc) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_postScore(sc);
		}
	}
	
	public static void leadboltexit(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_leadboltexit(appSignature);
		}
	}
	
	public static void MoreApps(string appSignature) 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_MoreApps(appSignature);
		}
	}
	
}
