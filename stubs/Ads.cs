// Stand-ins for the AdMob and Chartboost ad services.
using System;

public static class AdMobUnityPlugin {
	public static void ShowAds () => Console.WriteLine ("Banner shown");
	public static void HideAds () => Console.WriteLine ("Banner hidden");
}

public static class ChartboostController {
	public static void ShowAds (string location) => Console.WriteLine ("Chartboost " + location);
	public static void ShowMoreGames () => Console.WriteLine ("Chartboost more games");
}
