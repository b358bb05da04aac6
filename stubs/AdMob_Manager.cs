// Stand-in for the AdMob ad plug-in (AdmobAdLib): ads are not rebuilt, so this shows nothing.
namespace AdmobAdLib
{
	public class AdMob_Manager
	{
		public static AdMob_Manager Instance = new AdMob_Manager();

		public void showInterstitial(bool value)
		{
		}
	}
}
