// Stand-in for the Adunion4Unity ad service: no ads are shown; each call prints one line saying what
// a real service would show.
using System;

public class Adunion4Unity
{
	public static readonly Adunion4Unity Instance = new Adunion4Unity();

	public void showInterstitialAd(string place) { Console.WriteLine("[ad] interstitial ad: " + place); }
	public void showBannerAd(int position) { Console.WriteLine("[ad] banner ad at " + position); }
	public void closeBannerAd() { Console.WriteLine("[ad] banner ad closed"); }
}
