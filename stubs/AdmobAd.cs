// Stand-in for the AdMob ad plug-in: no ad service is reached; it prints a line where an interstitial
// ad would show.
public class AdmobAd
{
	static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance() => instance;

	public void ShowInterstitialAd() => System.Console.WriteLine("[ad] an interstitial ad would show here");
}
