// Stand-in for the AdColony SDK (an ad service): it keeps the configured zones, and a shown video
// is a blank placeholder that ends at once and reports its reward through the callbacks the
// scripts set. See ../../README.md.
using System.Collections.Generic;

public static class AdColony
{
	public delegate void VideoFinishedDelegate();
	public delegate void V4VCResultDelegate(bool success, string name, int amount);

	public static VideoFinishedDelegate OnVideoFinished;
	public static V4VCResultDelegate OnV4VCResult;

	static readonly List<string> zones = new List<string>();
	public static string appId;
	public static int videosShown;

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		AdColony.appId = appId;
		zones.Clear();
		zones.AddRange(zoneIds);
	}

	public static bool IsV4VCAvailable(string zoneId) { return zones.Contains(zoneId); }

	public static bool ShowV4VC(bool postPopup, string zoneId)
	{
		if (!IsV4VCAvailable(zoneId)) return false;
		videosShown++;
		if (OnVideoFinished != null) OnVideoFinished();
		if (OnV4VCResult != null) OnV4VCResult(true, zoneId, 1);
		return true;
	}

	public static bool OfferV4VC(bool postPopup, string zoneId) { return ShowV4VC(postPopup, zoneId); }
}
