/*
 * Button handler for menu screens, driven by clicks: each instance has a screenName, and OnMouseUp
 * switches on it to swap screens and cameras, give Startlevel a level number, load scenes through
 * the persistent tik singleton, open store pages or quit. Most scene loads also call
 * ResetMainBanners on the object named "Game Manager", and some show an AdMob interstitial. A
 * second role uses levels and isow: "add" and "rem" buttons change levels on the MenuControl
 * referenced by selectval. That instance's Update, with isow set, shows the one panel among s1 to
 * s10 that matches levels and wraps the value into 1 to 10.
 */
using UnityEngine; using AdmobAdLib; using System.Collections; using System.Collections.Generic;

public class MenuControl : MonoBehaviour
{
		/// <summary>
		/// Chooses the OnMouseUp branch and must match a case label exactly, spaces and letter case
		/// included; anything else only logs a debug message.
		/// </summary>
		public string screenName;

		public AudioClip hoverAudio;
		/// <summary>
		/// The level buttons and "next" enable camera_enable and disable camera_disable, and also
		/// show screen_enable and hide screen_disable.
		/// </summary>
		public Camera camera_enable;
		public Camera camera_disable;
		public GameObject screen_enable;
		public GameObject screen_disable;
		public GameObject screen_menu;
		/// <summary>
		/// Object whose MenuControl receives the levels changes from "add" and "rem"; that other
		/// instance's Update turns them into the visible panel.
		/// </summary>
		public GameObject selectval;

		/// <summary>
		/// Selected panel index, kept in 1 to 10 by Update only while isow is true.
		/// </summary>
		public int levels;
		/// <summary>
		/// One panel per levels value; all ten must be assigned on an instance with isow set,
		/// because Update calls SetActive on each of them.
		/// </summary>
		public GameObject s1;
		public GameObject s2;
		public GameObject s3;
		public GameObject s4;
		public GameObject s5;
		public GameObject s6;
		public GameObject s7;
		public GameObject s8;
		public GameObject s9;
		public GameObject s10;

		/// <summary>
		/// Opened by the "moregames" button.
		/// </summary>
		private string moreGamesURL = 
		"https://play.google.com/store/apps/developer?id=Example+Studio";
		/// <summary>
		/// The "rate" case completes this by appending IAS_Manager.Instance.BundleID.
		/// </summary>
		private string curGameURL = "https://play.google.com/store/apps/details?id=";

		/// <summary>
		/// Turns on the panel switching in Update; plain buttons leave it false.
		/// </summary>
		public bool isow;
		
		/// <summary>
		/// Object with the Startlevel component whose levnumb the level 1 to 10 buttons set.
		/// </summary>
		public GameObject levstart;
		
		
		public int rand;
	/// <summary>
	/// Restarts are limited by tik's static fields. With yes true and restartvalue 0, the second
	/// block reloads the current level and raises restartvalue to 1. The next call takes the first
	/// block instead: it reloads with an interstitial, resets restartvalue to 0 and clears yes.
	/// Since yes is now false, the second block is skipped in that same call. Later calls reload
	/// nothing until something sets tik.yes true again, as tik.Start does once.
	/// </summary>
	public void reslevel()
	{
		if (tik.restartvalue == 1) {
			tik.Instance.loadLevel (tik.Instance.curLevel);
			AdMob_Manager.Instance.showInterstitial(false);
			GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
			AdMob_Manager.Instance.showInterstitial(false);
			tik.restartvalue = 0;
			tik.yes = false;
			
		}
		
		if (tik.restartvalue < 1 && tik.yes == true) {
			tik.restartvalue ++ ;
			tik.Instance.loadLevel (tik.Instance.curLevel);
			GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
			
		}
	}
		public void randomlevel (){
		// The int overload leaves out the upper bound, so rand is 1 to 9 and exactly one branch
		// below loads scene "1" to "9"; "10" is never chosen.
		rand = Random.Range (1, 10);
		GoogleAnalytics.instance.LogEvent ("Loading Level", "random ");
		GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
		if (rand == 1) {
			tik.Instance.loadLevel ("1");
		}
		
		if (rand == 2) {
			tik.Instance.loadLevel ("2");
		}
		if (rand == 3) {
			tik.Instance.loadLevel ("3");
		}
		
		if (rand == 4) {
			tik.Instance.loadLevel ("4");
		}
		
		if (rand == 5) {
			tik.Instance.loadLevel ("5");
		}
		
		if (rand == 6) {
			tik.Instance.loadLevel ("6");
		}
		
		if (rand == 7) {
			tik.Instance.loadLevel ("7");
		}
		
		if (rand == 8) {
			tik.Instance.loadLevel ("8");
		}
		if (rand == 9) {
			tik.Instance.loadLevel ("9");
		}
	}
		void OnMouseUp ()
		{
				switch (screenName) {
						case "level 1":
				// Levels 1 to 10 load no scene in this method: they only store the number on
				// Startlevel and switch to screen_enable and camera_enable.
				levstart.GetComponent<Startlevel> ().levnumb = 1;
								screen_enable.SetActive (true);
								screen_disable.SetActive (false);
								camera_disable.enabled = false;
								camera_enable.enabled = true;
				GoogleAnalytics.instance.LogEvent ("Loading level ", "1");
			break;
		// "add" lowers the target's levels and "rem" raises it. Wrapping happens in the target's
		// Update: for example, 1 lowered to 0 becomes 10, and s10 shows on the following frame.
		case "add":	selectval.GetComponent<MenuControl>().levels-- ;
								break;
		case "rem":	selectval.GetComponent<MenuControl>().levels++ ;
								break;
						case "level 2":
				levstart.GetComponent<Startlevel> ().levnumb = 2;
								screen_enable.SetActive (true);
								screen_disable.SetActive (false);
								camera_disable.enabled = false;
								camera_enable.enabled = true;
				GoogleAnalytics.instance.LogEvent ("Loading level ", "2");
			break;
		case "level 3":
				levstart.GetComponent<Startlevel> ().levnumb = 3;
								screen_enable.SetActive (true);
								screen_disable.SetActive (false);
								camera_disable.enabled = false;
								camera_enable.enabled = true;
				GoogleAnalytics.instance.LogEvent ("Loading level ", "3");
			break;
		case "level 4":
				levstart.GetComponent<Startlevel> ().levnumb = 4;
								screen_enable.SetActive (true);
								screen_disable.SetActive (false);
								camera_disable.enabled = false;
								camera_enable.enabled = true;
				GoogleAnalytics.instance.LogEvent ("Loading level ", "4");
			break;
		case "level 5":
				levstart.GetComponent<Startlevel> ().levnumb = 5;
								screen_enable.SetActive (true);
								screen_disable.SetActive (false);
								camera_disable.enabled = false;
								camera_enable.enabled = true;
				GoogleAnalytics.instance.LogEvent ("Loading level ", "5");
			break;
		case "level 6":
				levstart.GetComponent<Startlevel> ().levnumb = 6;
								screen_enable.SetActive (true);
								screen_disable.SetActive (false);
								camera_disable.enabled = false;
								camera_enable.enabled = true;
				GoogleAnalytics.instance.LogEvent ("Loading level ", "6");
			break;
		case "level 7":
				levstart.GetComponent<Startlevel> ().levnumb = 7;
								screen_enable.SetActive (true);
								screen_disable.SetActive (false);
								camera_disable.enabled = false;
								camera_enable.enabled = true;
				GoogleAnalytics.instance.LogEvent ("Loading level ", "7");
			break;
		case "level 8":
				levstart.GetComponent<Startlevel> ().levnumb = 8;
								screen_enable.SetActive (true);
								screen_disable.SetActive (false);
								camera_disable.enabled = false;
								camera_enable.enabled = true;
				GoogleAnalytics.instance.LogEvent ("Loading level ", "8");
			break;
		case "level 9":
				levstart.GetComponent<Startlevel> ().levnumb = 9;
								screen_enable.SetActive (true);
								screen_disable.SetActive (false);
								camera_disable.enabled = false;
								camera_enable.enabled = true;
				GoogleAnalytics.instance.LogEvent ("Loading level ", "9");
			break;
		case "level 10":
				levstart.GetComponent<Startlevel> ().levnumb = 10;
								screen_enable.SetActive (true);
								screen_disable.SetActive (false);
								camera_disable.enabled = false;
								camera_enable.enabled = true;
				GoogleAnalytics.instance.LogEvent ("Loading level ", "10");
				break;
						case "level 11":
								// Levels 11 to 20 load their scene directly through tik, with no
								// screen swap.
								tik.Instance.loadLevel ("11");
								break;
						case "randomlevel":
								randomlevel ();
								break;
						case "level 12":
								tik.Instance.loadLevel ("12");
								break;
						case "level 13":
								tik.Instance.loadLevel ("13");
								break;
						case "level 14":
								tik.Instance.loadLevel ("14");
								break;
						case "level 15":
								tik.Instance.loadLevel ("15");
								break;
						case "level 16":
								tik.Instance.loadLevel ("16");
								break;
						case "level 17":
								tik.Instance.loadLevel ("17");
								break;
						case "level 18":
								tik.Instance.loadLevel ("18");
								break;
						case "level 19":
								tik.Instance.loadLevel ("19");
								break;
						case "level 20":
								tik.Instance.loadLevel ("20");
								break;
						case "menu":
								// Passes "menu" in lower case, while tik.Start passes "Menu";
								// loadLevelRoutine lowercases the name, so neither load logs a
								// loading time.
								tik.Instance.loadLevel ("menu");
								GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
					AdMob_Manager.Instance.showInterstitial(false);
			break;
				case "moregames":
				Application.OpenURL(moreGamesURL);
								break;
				case "rate":
				GoogleAnalytics.instance.LogEvent ("Backpage button click", "Rate");
					Application.OpenURL (curGameURL + IAS_Manager.Instance.BundleID);
						break;
					case "nomenu":
						// Hides screen_menu and sets timeScale back to 1, undoing a pause such as
						// the one tik.Update starts.
						screen_menu.SetActive (false);
						Time.timeScale = 1f;
						break;
						case "testbaner":
						GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
						break;
						case "restart":
						reslevel ();
						break;
						case "next":
								// Performs the same camera and screen swap as the level buttons
								// but sets no level number.
								camera_disable.enabled = false;
								camera_enable.enabled = true;
								screen_enable.SetActive (true);
								screen_disable.SetActive (false);
								break;
		case "lvl_next":
				// curLevel must be numeric text: "4" loads "5", while a value such as "Menu" makes
				// int.Parse throw FormatException before anything loads.
				tik.Instance.loadLevel((int.Parse(tik.Instance.curLevel)+1).ToString()); 
			GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
				AdMob_Manager.Instance.showInterstitial(false);
			break;
		case "lvl_restart":
				// Reloads every time, unlike "restart", which goes through the counters in
				// reslevel.
				tik.Instance.loadLevel(tik.Instance.curLevel);
			GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
				AdMob_Manager.Instance.showInterstitial(false);
			break;
						case "close_preclose":
								// The same resume path that preCloseWindow takes on Escape.
								tik.Instance.preCloseResume ();
								break;
						case "quit":
								GoogleAnalytics.instance.LogEvent ("Backpage button click", "Yes (Quit)");
									// Application.Quit does nothing in the editor.
									Application.Quit ();
								break;
				default:
						Debug.Log ("Unknown menu control option!");
						break;
				}
		}
		
		
		
		/// <summary>
		/// Runs every frame. The wrap checks come after the panel checks, so a value of 11 shows no
		/// panel this frame, becomes 1, and s1 appears on the next frame.
		/// </summary>
		void Update ()
		{
				if (isow) {
						if (levels == 1) {
								s1.SetActive (true);
								s2.SetActive (false);
								s3.SetActive (false);
								s4.SetActive (false);
								s5.SetActive (false);
								s6.SetActive (false);
								s7.SetActive (false);
								s8.SetActive (false);
								s9.SetActive (false);
					    s10.SetActive (false);
						}

						if (levels == 2) {
								s1.SetActive (false);
								s2.SetActive (true);
								s3.SetActive (false);
								s4.SetActive (false);
								s5.SetActive (false);
								s6.SetActive (false);
								s7.SetActive (false);
								s8.SetActive (false);
								s9.SetActive (false);
					    s10.SetActive (false);
						}
						if (levels == 3) {
								s1.SetActive (false);
								s2.SetActive (false);
								s3.SetActive (true);
								s4.SetActive (false);
								s5.SetActive (false);
								s6.SetActive (false);
								s7.SetActive (false);
								s8.SetActive (false);
								s9.SetActive (false);
					    s10.SetActive (false);
						}
						if (levels == 4) {
								s1.SetActive (false);
								s2.SetActive (false);
								s3.SetActive (false);
								s4.SetActive (true);
								s5.SetActive (false);
								s6.SetActive (false);
								s7.SetActive (false);
								s8.SetActive (false);
								s9.SetActive (false);
					    s10.SetActive (false);
						}
						if (levels == 5) {
								s1.SetActive (false);
								s2.SetActive (false);
								s3.SetActive (false);
								s4.SetActive (false);
								s5.SetActive (true);
								s6.SetActive (false);
								s7.SetActive (false);
								s8.SetActive (false);
								s9.SetActive (false);
					    s10.SetActive (false);
						}
						if (levels == 6) {
								s1.SetActive (false);
								s2.SetActive (false);
								s3.SetActive (false);
								s4.SetActive (false);
								s5.SetActive (false);
								s6.SetActive (true);
								s7.SetActive (false);
								s8.SetActive (false);
								s9.SetActive (false);
					    s10.SetActive (false);
						}
						if (levels == 7) {
								s1.SetActive (false);
								s2.SetActive (false);
								s3.SetActive (false);
								s4.SetActive (false);
								s5.SetActive (false);
								s6.SetActive (false);
								s7.SetActive (true);
								s8.SetActive (false);
								s9.SetActive (false);
					    s10.SetActive (false);
						}
						if (levels == 8) {
								s1.SetActive (false);
								s2.SetActive (false);
								s3.SetActive (false);
								s4.SetActive (false);
								s5.SetActive (false);
								s6.SetActive (false);
								s7.SetActive (false);
								s8.SetActive (true);
								s9.SetActive (false);
					    s10.SetActive (false);
						}
						if (levels == 9) {
								s1.SetActive (false);
								s2.SetActive (false);
								s3.SetActive (false);
								s4.SetActive (false);
								s5.SetActive (false);
								s6.SetActive (false);
								s7.SetActive (false);
								s8.SetActive (false);
								s9.SetActive (true);
					    s10.SetActive (false);
						}
						if (levels == 10) {
								s1.SetActive (false);
								s2.SetActive (false);
								s3.SetActive (false);
								s4.SetActive (false);
								s5.SetActive (false);
								s6.SetActive (false);
								s7.SetActive (false);
								s8.SetActive (false);
								s9.SetActive (false);
					    s10.SetActive (true);
						}
						if (levels > 10) {
								levels = 1;
						}
						if (levels < 1) {
								levels = 10;
						}
				}
		}
}
