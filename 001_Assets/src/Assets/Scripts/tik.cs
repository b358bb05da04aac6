/*
 * Persistent singleton that runs scene loading, save data and the exit prompt. loadLevel starts
 * two coroutines together. One switches to the "Loading" scene, waits up to three seconds while
 * interstitialPending stays true, and logs the wait. The other loads the requested scene
 * additively, then destroys the object tagged "Loading". Static fields hold counters, money and
 * restart state, are copied into instance fields every Update, and are saved to PlayerPrefs.
 */
using UnityEngine; using AdmobAdLib; using System.Collections; using System.Collections.Generic;

public class tik : MonoBehaviour {

	public GUISkin Style;
	public Texture backgroundBar;
	public Texture lineBar;	public Texture GUITextureBackground;	public GameObject lights;
	public AsyncOperation asyncOperation;
	public bool barTrue;
	public bool isLoadings;
	public static int restartvalue;
	public int showorestartvalue;
	
	public GUIText sgmoney;
	public float gmoney;
	public static int los ;
    public static float bucks;
	public string curLevel ;
    public float showbucks;
    public float showmoneysave;

    public Transform preCloseScreen;
    public Transform loadingPrefab;
		public bool isPreClose;

	public GUIText lo;
	
	private bool isLoading = false;
	public static int comlevel;
	public int comlevelz;
	/// <summary>
	/// Set in Awake and kept across scene loads; any later tik would overwrite it.
	/// </summary>
	public static tik Instance = null;

	public static bool yes ;
	void Awake(){
			DontDestroyOnLoad(this);
			Instance = this;
	}

	public bool interstitialPending;
	private int totalFails;
	public string levelName = string.Empty;
	public Rect windowRect1 = new Rect(20f, 20f, 225f, 210f);
	public Rect windowRect2 = new Rect(20f, 20f, 225f, 210f);
	public int adPopFailsAmount = 3;
	public string admobAccountID = "xxxxxxxxxxxxxxxx";
	public string interstitialID = "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx";
	public string bannerID = "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx";

	void Start ()
	{

		yes = true;

		// Each check warns when the ID still equals its initial value or is empty; startup
		// continues either way.
		if (admobAccountID == "xxxxxxxxxxxxxxxx" || admobAccountID == string.Empty)
			Debug.LogWarning("Admob account ID has not been set!");

		if (interstitialID == "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx" || interstitialID == string.Empty)
			Debug.LogWarning("Interstitial ID has not been set!");

		if (bannerID == "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx" || bannerID == string.Empty)
			Debug.LogWarning("Banner ID has not been set!");

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Starts true, so the first load waits until it is cleared or three seconds pass.
		Instance.interstitialPending = true;
		loadSaveData ();

		moneyload();
		loadLevel ("Menu");

		}
	void Update(){
		comlevelz = comlevel;
		showorestartvalue = restartvalue;
		showbucks = bucks;

		if (Input.GetKeyDown (KeyCode.Escape) && !isPreClose) {
			// The prompt opens only when the object named "rubik" is at exactly y 0. isPreClose
			// blocks a second prompt until preCloseResume clears it.
			if(GameObject.Find("rubik").transform.position.y == 0){
				isPreClose = true;
				Instantiate( preCloseScreen );
				Time.timeScale = 0f;
			}
		}
	}

	public void loadSaveData () {
		// Only "los" decides whether both values load; without it both start at 1 and "comlev" is
		// not read.
		if (PlayerPrefs.HasKey ("los")) {
			los = PlayerPrefs.GetInt ("los"); comlevel = PlayerPrefs.GetInt ("comlev");
		} else {
			los = 1; comlevel = 1;
		}
	}
	
	public void updateSaveData () {
		PlayerPrefs.SetInt ("los", los); PlayerPrefs.SetInt ("comlev", comlevel);
	}
	public static void moneysave(){
		PlayerPrefs.SetFloat ("savemoney", bucks)
;	}

	public static void moneyload(){
		if (PlayerPrefs.HasKey ("savemoney")) {
				
			bucks = PlayerPrefs.GetFloat ("savemoney");
				
				
		} else {
				
			// A missing key starts money at 0.
			bucks = 0 ;	
				
		} 

	}
		public void preCloseResume () {
		GoogleAnalytics.instance.LogEvent ("Backpage button click", "No (Resume");
			Instance.isPreClose = false;
			// Depends on preCloseWindow.Instance, which the prompt sets in its Awake.
			Destroy(preCloseWindow.Instance.selfWindow);
			Time.timeScale = 1f; 
		}

        /// <summary>
        /// StartCoroutine runs each routine up to its first yield, so the "Loading" scene is
        /// requested before the additive load. curLevel is set only after both start, and timeScale
        /// goes back to 1 so a paused game resumes.
        /// </summary>
        public void loadLevel(string level) {
                isLoading = true;
                StartCoroutine(loadLevelRoutine(level));
                StartCoroutine(loadLevelAdditiveRoutine(level));
                curLevel = level;
                Time.timeScale = 1;
		   barTrue = true;
		isLoadings = true;
		
        }

        IEnumerator loadLevelAdditiveRoutine(string level)
        {
                Debug.Log("Loading ...");
                asyncOperation = Application.LoadLevelAdditiveAsync(level);
                // Polls once per frame and logs progress as a percentage, e.g. 0.5 logs 50%.
                while (!asyncOperation.isDone)
                {
                	Debug.Log(string.Format("Downloading {0}%", asyncOperation.progress * 100));
                     yield return null;
                }
                // Runs only once the scene is done, so the object tagged "Loading" stays during
                // the load; barTrue is cleared with it.
                DestroyImmediate(GameObject.FindWithTag("Loading"));
			barTrue = false;
			if (isLoadings == false) {
				yield return asyncOperation;
			}
        }

		void OnGUI ()
		{
			if (barTrue) {
			}
		}

        private IEnumerator loadLevelRoutine(string level) {
                Application.LoadLevelAsync("Loading");
                yield return null;

                // Counts the wait in scaled frame time, which matches real seconds while timeScale
                // is 1.
                float loadingTime = 0.0f;
                bool interstitialReq = false;
				if (interstitialPending) {
						interstitialReq = true;
						do {
								loadingTime += Time.deltaTime;
								yield return null;
						} while(loadingTime < 3.0f && interstitialPending);
				}

                // Rounds to two decimals: 1.2345 s logs as 1.23. Menu loads, in any letter case,
                // are not logged.
                if (level.ToLower() != "menu") {
                        GoogleAnalytics.instance.LogEvent(
                        		"Loading Time",
                        		"Lv: " + level + " in " + Mathf.Round(loadingTime * 100) / 100 + " seconds - [AD: " + ((interstitialReq)? "YES" : "NO") + "]"
                        );
                }
        }

		/// <summary>
		/// Each increment is saved at once, together with comlevel.
		/// </summary>
		public void incLos(){
			tik.los++;
			updateSaveData();
		}

		public int getLos(){
			return tik.los;
		}

		/// <summary>
		/// True on every adPopFailsAmount-th fail: with 3, counts 3, 6 and 9 give true, while 0, 1,
		/// 2 and 4 give false. An amount of 0 throws DivideByZeroException.
		/// </summary>
		public bool shouldDisplayFailAd( ) {
			if ((totalFails % adPopFailsAmount == 0) && (totalFails > 0)) {
				return true;
			}
			return false;
		}
		
		public void incTotalFails() {
			totalFails++;
		}
}
