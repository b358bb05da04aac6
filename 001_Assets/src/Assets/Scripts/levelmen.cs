/*
 * On scene start, logs the current level and optionally refreshes banners.
 */
using UnityEngine;

public class levelmen : MonoBehaviour {
	public bool reloadIAS = true;

	void Start () {
		GoogleAnalytics.instance.LogScreen("Play level " + tik.Instance.curLevel);
		if (reloadIAS)
			IAS_Manager.Instance.ResetMainBanners ();
	}
}
