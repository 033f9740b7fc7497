// Stands in for the Chartboost ad service: it shows no ad and prints one line naming the location asked for
public class ChartboostAndroid
{
	public static void showInterstitial(string location)
	{
		System.Console.WriteLine("Ad asked for: " + location);
	}
}
