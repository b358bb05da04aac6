// Stand-in for the IAS cross-promotion ad plug-in, a component on "Game Manager": ads are not rebuilt, so this shows nothing.
using UnityEngine;

public class IAS_Manager : MonoBehaviour
{
	public static IAS_Manager Instance;
	public string BundleID;

	void Awake()
	{
		Instance = this;
	}

	public void ResetMainBanners()
	{
	}
}
