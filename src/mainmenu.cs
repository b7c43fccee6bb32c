/*
 * Runs the game's front menu with Unity's immediate-mode GUI. Two flags, main and levelselect,
 * pick one of three screens each frame: the main screen, chapter select, or a 15-level grid for
 * the chapter marked in chapteropened. Start seeds PlayerPrefs on first launch and totals each
 * chapter's saved stars into starlvl; OnGUI reads those totals to unlock chapters, and Update
 * reads them to report achievements. Update also signs in to Google Play Games and shows a banner
 * about two seconds after load. A purchase through OpenIAB events sets the donate pref, which
 * switches OnGUI to a branch with no ads and no star locks.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SocialPlatforms;
using OnePF;

public class mainmenu : MonoBehaviour {
	/// <summary>
	/// Used three ways: mapped to the Google store in Start, bought by the chapter-select purchase
	/// button, and matched in OnPurchaseSucceded.
	/// </summary>
	public const string SKU = "levels_no_ads";
	public const string googleKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
	private string adUnitId = "YOUR_AD_UNIT_ID"; //Insert your Ad Unit ID here
	/// <summary>
	/// True while the main screen shows. Update only retries sign-in while this is set.
	/// </summary>
	bool main = true;
	/// <summary>
	/// Counts down in Update. The first deferred pass runs after 2 seconds.
	/// </summary>
	float timer=2;
	/// <summary>
	/// One tenth of the screen width, set in Start. Screen.width / 10 is integer division, so a
	/// 1285-pixel-wide screen gives 128. All rectangles are multiples of this value and of
	/// scrheight.
	/// </summary>
	float scrwidth;
	float scrheight;

	public GameObject bgobj;
	public GUISkin skin;

	/// <summary>
	/// Both arrays are indexed by chapter number 1 to 5, so each needs at least six entries.
	/// chapteropened marks which chapter's level grid OnGUI draws.
	/// </summary>
	public bool[] levelscreated;
	public bool[] chapteropened;

	/// <summary>
	/// Entry i holds chapter i's star total. Start adds onto whatever the serialized array holds.
	/// Entry 0 is never summed, but OnGUI reads it as the "previous chapter" when it checks chapter
	/// 1.
	/// </summary>
	public int[] starlvl;

	public Texture2D star;
	public Texture2D emstar;
	public Texture2D bg;
	public Texture2D notready;
	public Texture2D play;
	public Texture2D sound;
	public Texture2D nosound;
	public Texture2D exit;
	public Texture2D achs;
	public Texture2D back;
	public Texture2D locked;
	public Texture2D rate;

	public Texture2D donate;

	public AudioClip click;

	bool levelselect = false;

	private BannerView bannerView;

	/// <summary>
	/// Makes Play Games the Social platform and starts sign-in. The result is only logged, and
	/// nothing else waits on it.
	/// </summary>
	void Auth() {

		GooglePlayGames.PlayGamesPlatform.Activate();
		// authenticate user:
		Social.localUser.Authenticate((bool success) => {
			if (success)
			{
				Debug.Log ("cool");
			}
			else
			{
				Debug.Log("notcool");
			}
		});


	}

	void Start () {
		Application.targetFrameRate = 60;
		// Billing setup failures are caught and logged, so the rest of Start still runs without
		// purchases.
		try{
			OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, SKU);
			Options options = new Options();
			options.storeKeys.Add(OpenIAB_Android.STORE_GOOGLE, googleKey);
			OpenIAB.init(options);
		}
		catch { 
			Debug.Log("OLOLO!");
		}

		Time.timeScale = 1f;
		audio.volume = 0.5f;
		scrheight = Screen.height / 5;
		scrwidth = Screen.width / 10;
		// Runs on first launch only, because "once" is then set to 1. Keys are "chapter_level".
		// Each "i_0" is set to 3 so that level 1 passes the grid's unlock check, which reads the
		// key of the level before.
		if(PlayerPrefs.GetInt("once")==0)
		{
			PlayerPrefs.SetInt("donate",0);
			PlayerPrefs.SetInt("crush",0);
			PlayerPrefs.SetInt("sound", 1);
			PlayerPrefs.SetInt("once", 1);
			for(int i=1;i<=5;i++) {
				PlayerPrefs.SetInt(i.ToString() +"_"+"0", 3);
				for(int j=1;j<=15;j++) {
					PlayerPrefs.SetInt(i.ToString() +"_"+ j.ToString(),0);
				}
			}
		}
		// For example, level stars of 3, 2 and 0 in chapter 2 make starlvl[2] equal 5.
		for(int i=1;i<=5;i++) {
			for(int j=1;j<=15;j++) {
				starlvl[i]+= PlayerPrefs.GetInt(i.ToString()+"_" + j.ToString());
			}
		}
		// Only the values 1 and 0 change anything. Any other value leaves the audio source as it
		// was.
		if(PlayerPrefs.GetInt("sound")==1) {
			gameObject.audio.enabled = true;
		}
		if(PlayerPrefs.GetInt("sound")==0) {
			gameObject.audio.enabled = false;
		}
		try{
			// A nonzero "completed" skips sign-in here. OnGUI then resets it to 0, so Update's
			// later attempt can still run.
			if(PlayerPrefs.GetInt("completed")==0) {
				Auth();
			}
		}
		catch {
			Debug.Log("NOINTERNET");
		}
	}

	void Update () {
		timer -= Time.deltaTime;
		// Setting timer to 10000 below means this block runs once about two seconds after load,
		// then not again for roughly 10000 seconds.
		if (timer < 0)
		{
			try{
				if(main) { Auth ();}
			}
			catch {
				Debug.Log ("NOINTERNET");
			}


			// A chapter with a total of 30 or more unlocks its achievement at full progress. The
			// callbacks ignore the result.
			if(starlvl[1]>=30) {
				Social.ReportProgress("ACHIEVEMENT_ID_CHAPTER_1", 100, (bool success) => {
				});
			}
			if(starlvl[2]>=30) {
				Social.ReportProgress("ACHIEVEMENT_ID_CHAPTER_2", 100, (bool success) => {
				});
			}
			if(starlvl[3]>=30) {
				Social.ReportProgress("ACHIEVEMENT_ID_CHAPTER_3", 100, (bool success) => {
				});
			}
			if(starlvl[4]>=30) {
				Social.ReportProgress("ACHIEVEMENT_ID_CHAPTER_4", 100, (bool success) => {
				});
			}
			if(starlvl[5]>=30) {
				Social.ReportProgress("ACHIEVEMENT_ID_CHAPTER_5", 100, (bool success) => {
				});
			}
			timer=10000;
			if(PlayerPrefs.GetInt("donate") == 0) {
				// Any earlier banner is destroyed first, so only one banner exists at a time.
				if(bannerView != null) bannerView.Destroy();
				bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
				AdRequest request = new AdRequest.Builder().Build();
				
				bannerView.LoadAd(request); //For ads
				bannerView.Show();
			}
		}
	}

	void OnGUI () {
		// A nonzero "completed" is used as a chapter index. It opens that chapter's level grid
		// directly by clearing both flags, then resets to 0 so this runs once.
		if(PlayerPrefs.GetInt("completed") != 0) {
			bgobj.SetActive(false);
			main = false;
			levelselect = false;
			chapteropened[PlayerPrefs.GetInt("completed")] = true;
			PlayerPrefs.SetInt("completed", 0);
		}
		// With layout off, OnGUI skips the layout event pass. Only fixed-Rect GUI calls like the
		// ones below work here.
		useGUILayout = false;
		GUI.skin = skin;
		GUI.skin.label.fontSize = Screen.height / 25;
		if(main) {
			if(Application.platform == RuntimePlatform.Android){
				if(Input.GetKeyDown(KeyCode.Escape)) {
					Application.Quit();
				}
			}
			// Labels share one skin. Each title sets its font size and then restores the body size
			// of height / 25.
			GUI.skin.label.fontSize = Screen.height / 8;
			GUI.Label(new Rect(scrwidth,scrheight*3,scrwidth*8,scrheight*3),"SPACE MISSION");

			GUI.skin.label.fontSize = Screen.height / 25;

			// The five main buttons are 1.5 scrwidth wide and sit at x = 1.4, 2.9, 4.4, 5.9 and
			// 7.4 scrwidth. For example, the play button moves to chapter select and swaps the
			// banner to the bottom.
			if(GUI.Button(new Rect(scrwidth*1.4f,scrheight*3.6f,scrwidth*1.5f,scrheight*1.5f),play) ) {
				main = false;
				levelselect = true;
				audio.PlayOneShot(click);
				if(PlayerPrefs.GetInt("donate")==0) {
					if(bannerView != null) bannerView.Destroy();
					bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
					AdRequest request = new AdRequest.Builder().Build();
					
					bannerView.LoadAd(request); //For ads
					bannerView.Show();
				}
			}
			if(GUI.Button(new Rect(scrwidth*2.9f,scrheight*3.6f,scrwidth*1.5f,scrheight*1.5f),achs) ) {
				audio.PlayOneShot(click);
				Social.ShowAchievementsUI();
			}
			// Only the button for the current sound state is drawn. Each press flips the pref and
			// enables or disables the audio source to match.
			if(PlayerPrefs.GetInt("sound")==0 && GUI.Button(new Rect(scrwidth*4.4f,scrheight*3.6f,scrwidth*1.5f,scrheight*1.5f),nosound) ) {
				PlayerPrefs.SetInt("sound",1);
				gameObject.audio.enabled = true;
				audio.PlayOneShot(click);
			}
			if(PlayerPrefs.GetInt("sound")==1  && GUI.Button(new Rect(scrwidth*4.4f,scrheight*3.6f,scrwidth*1.5f,scrheight*1.5f),sound) ) {
				PlayerPrefs.SetInt("sound",0);
				gameObject.audio.enabled = false;
			}
			if(GUI.Button(new Rect(scrwidth*5.9f,scrheight*3.6f,scrwidth*1.5f,scrheight*1.5f),rate) ) {
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.spacemission");
				audio.PlayOneShot(click);
			}
			if(GUI.Button(new Rect(scrwidth*7.4f,scrheight*3.6f,scrwidth*1.5f,scrheight*1.5f),exit) ) {
				PlayerPrefs.SetInt("completed", 0);
				audio.PlayOneShot(click);
				Application.Quit();
			}
		}
		// Ad-supported mode. Chapters and levels unlock by stars, and every screen change requests
		// a new banner.
		if(PlayerPrefs.GetInt("donate") == 0) {
			if(levelselect) {
				bgobj.SetActive(false);
				if(GUI.Button(new Rect(scrwidth*0.6f,scrheight*3.6f,scrwidth*1.5f,scrheight*1.5f),back) ) {
					if(PlayerPrefs.GetInt("donate")==0) {
						if(bannerView != null) bannerView.Destroy();
						bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
						AdRequest request = new AdRequest.Builder().Build();
						
						bannerView.LoadAd(request); //For ads
						bannerView.Show();
					}
					levelselect = false;
					main = true;
					bgobj.SetActive(true);
					audio.PlayOneShot(click);
				}
				// The purchase result arrives later through OnPurchaseSucceded, not here.
				if(GUI.Button(new Rect(Screen.width - scrwidth*2.3f,scrheight*3.6f,scrwidth*1.5f,scrheight*1.5f),donate) ) {
					OpenIAB.purchaseProduct(SKU);
					audio.PlayOneShot(click);
				}
				GUI.skin.label.fontSize = Screen.height / 10;
				GUI.Label(new Rect(scrwidth,scrheight*0.4f,scrwidth*8,scrheight*3),"CHAPTER SELECT");
				GUI.skin.label.fontSize = Screen.height / 25;
				for(int i=1;i<=5;i++) {
					GUI.skin.label.fontSize = Screen.height / 10;
					// Chapter i occupies a column two scrwidth wide starting at (i-1)*2 scrwidth.
					// For example, chapter 3's number sits at 4.5 scrwidth.
					GUI.Label(new Rect(scrwidth*((i-1)*2) + scrwidth/2,scrheight*2.8f,scrwidth,scrheight),i.ToString());
					GUI.skin.label.fontSize = Screen.height / 25;
					// A chapter opens when the entry one below it reaches 30 and its scenes exist.
					// Chapter 3, for instance, needs starlvl[2] >= 30.
					if(starlvl[i-1]>=30 && levelscreated[i]) {
						if(GUI.Button(new Rect(scrwidth*((i-1)*2),scrheight,scrwidth*2,scrheight*2),bg) ) {
							levelselect = false;
							chapteropened[i] = true;
							if(PlayerPrefs.GetInt("donate")==0) {
								if(bannerView != null) bannerView.Destroy();
								bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
								AdRequest request = new AdRequest.Builder().Build();
								
								bannerView.LoadAd(request); //For ads
								bannerView.Show();
							}
							audio.PlayOneShot(click);
						}
						if(starlvl[i]>=30) {
							GUI.Label(new Rect(scrwidth*((i-1)*2) + scrwidth/2,scrheight*1.4f,scrwidth,scrheight),star);
						}
						else {
							GUI.Label(new Rect(scrwidth*((i-1)*2) + scrwidth/2,scrheight*1.4f,scrwidth,scrheight),emstar);
						}
						// 45 is 15 levels × 3.
						GUI.Label(new Rect(scrwidth*((i-1)*2),scrheight*2.2f,scrwidth*2,scrheight*2),starlvl[i].ToString() + "/45");
					}
					else
					{
						if(GUI.Button(new Rect(scrwidth*((i-1)*2),scrheight,scrwidth*2,scrheight*2),notready) ) {
							audio.PlayOneShot(click);
						}
						if(levelscreated[i]) {
							// For a locked but existing chapter, this shows the previous entry's
							// progress toward 30. For example, "24/30" when starlvl[2] is 24 for
							// chapter 3.
							GUI.Label(new Rect(scrwidth*((i-1)*2),scrheight*1.9f,scrwidth*2,scrheight*2),starlvl[i-1].ToString()+"/30");
						}
						else
						{
							GUI.Label(new Rect(scrwidth*((i-1)*2),scrheight*1.8f,scrwidth*2,scrheight*2),"COMING\nSOON");
						}
					}
				}
			}
			// Neither flag set means a chapter's level grid is showing.
			if(!levelselect && !main) {
				if(GUI.Button(new Rect(scrwidth*0.6f,scrheight*3.6f,scrwidth*1.5f,scrheight*1.5f),back) ) {
					// Back clears every open chapter and returns to chapter select. The flag is
					// set on each pass of the loop, but it only needs to be set once.
					for(int i=1;i<=5;i++) {
						levelselect = true;
						chapteropened[i] = false;
					}
				}

				for(int i=1;i<=5;i++) {
					if(chapteropened[i]) {
						GUI.skin.label.fontSize = Screen.height / 10;
						GUI.Label(new Rect(scrwidth,scrheight*4,scrwidth*8,scrheight*3),"CHAPTER " + i.ToString());
						GUI.skin.label.fontSize = Screen.height / 15;
						float scrw = 0.7f;
						float scrh = 0;
						// Lays 15 tiles in three rows of five. x starts at 0.7 scrwidth and steps
						// by 1.8, giving 0.7, 2.5, 4.3, 6.1 and 7.9. y steps by 1.2 scrheight per
						// row.
						for(int j = 1; j<=15 ;j++) {
							// Level j opens once the level before it has at least one saved star.
							// Level 1 reads "i_0", which first-run seeding sets to 3.
							if(PlayerPrefs.GetInt(i.ToString() +"_"+ (j-1).ToString()) >= 1) {
								if(GUI.Button(new Rect(scrwidth*scrw,scrheight*scrh,scrwidth*1.3f,scrheight*1.3f),bg) ) {
									// The banner is hidden and destroyed before the scene named
									// "chapter_level" loads.
									if(bannerView != null) { bannerView.Hide();bannerView.Destroy(); }
									audio.PlayOneShot(click);
									Application.LoadLevel(i.ToString()+"_"+j.ToString());
								}
								float strw = 0;
								// Draws one star icon per saved star, each 0.35 scrwidth right of
								// the last.
								for(int p = 0; p < PlayerPrefs.GetInt(i.ToString() +"_"+ (j).ToString()); p++) {
									GUI.Label(new Rect(scrwidth*scrw + strw,scrheight*scrh+scrheight*0.8f,scrwidth*0.6f,scrheight*0.6f),star); strw += 0.35f*scrwidth; 
								}
								GUI.Label(new Rect(scrwidth*scrw,scrheight*scrh+scrheight*0.45f,scrwidth*1.3f,scrheight*1.3f),j.ToString());
								scrw +=1.8f;
							}
							else {
								if(GUI.Button(new Rect(scrwidth*scrw,scrheight*scrh,scrwidth*1.3f,scrheight*1.3f),notready) ) {

								}
								GUI.Label(new Rect(scrwidth*scrw+scrwidth*0.33f,scrheight*scrh+scrheight*0.4f,scrwidth*0.6f,scrheight*0.6f),locked);
								scrw +=1.8f;
							}
							// After every fifth tile, the row moves down and x resets.
							if(j%5==0) {
								scrh += 1.2f; scrw = 0.7f;
							}
						}
					}
				}
			}
		}


		// Purchased mode. It requests no banners and ignores star requirements.
		if(PlayerPrefs.GetInt("donate") == 1) {
			if(levelselect) {
				bgobj.SetActive(false);
				if(GUI.Button(new Rect(scrwidth*0.6f,scrheight*3.6f,scrwidth*1.5f,scrheight*1.5f),back) ) {
					audio.PlayOneShot(click);
					levelselect = false;
					main = true;
					bgobj.SetActive(true);
				}
				GUI.skin.label.fontSize = Screen.height / 10;
				GUI.Label(new Rect(scrwidth,scrheight*0.4f,scrwidth*8,scrheight*3),"CHAPTER SELECT");
				GUI.skin.label.fontSize = Screen.height / 25;
				for(int i=1;i<=5;i++) {
					GUI.skin.label.fontSize = Screen.height / 10;
					GUI.Label(new Rect(scrwidth*((i-1)*2) + scrwidth/2,scrheight*2.8f,scrwidth,scrheight),i.ToString());
					GUI.skin.label.fontSize = Screen.height / 25;
					// Any chapter whose scenes exist opens, whatever its previous chapter's total.
					if(levelscreated[i]) {
						if(GUI.Button(new Rect(scrwidth*((i-1)*2),scrheight,scrwidth*2,scrheight*2),bg) ) {
							audio.PlayOneShot(click);
							levelselect = false;
							chapteropened[i] = true;
						}
						if(starlvl[i]>=30) {
							GUI.Label(new Rect(scrwidth*((i-1)*2) + scrwidth/2,scrheight*1.4f,scrwidth,scrheight),star);
						}
						else {
							GUI.Label(new Rect(scrwidth*((i-1)*2) + scrwidth/2,scrheight*1.4f,scrwidth,scrheight),emstar);
						}
						GUI.Label(new Rect(scrwidth*((i-1)*2),scrheight*2.2f,scrwidth*2,scrheight*2),starlvl[i].ToString() + "/45");
					}
					else
					{
						if(GUI.Button(new Rect(scrwidth*((i-1)*2),scrheight,scrwidth*2,scrheight*2),notready) ) {
							audio.PlayOneShot(click);
						}
						if(levelscreated[i]) {
							GUI.Label(new Rect(scrwidth*((i-1)*2),scrheight*1.9f,scrwidth*2,scrheight*2),starlvl[i-1].ToString()+"/30");
						}
						else
						{
							GUI.Label(new Rect(scrwidth*((i-1)*2),scrheight*1.8f,scrwidth*2,scrheight*2),"COMING\nSOON");
						}
					}
				}
			}
			if(!levelselect && !main) {
				if(GUI.Button(new Rect(scrwidth*0.6f,scrheight*3.6f,scrwidth*1.5f,scrheight*1.5f),back) ) {
					audio.PlayOneShot(click);
					for(int i=1;i<=5;i++) {
						levelselect = true;
						chapteropened[i] = false;
					}
				}
				for(int i=1;i<=5;i++) {
					if(chapteropened[i]) {
						GUI.skin.label.fontSize = Screen.height / 10;
						GUI.Label(new Rect(scrwidth,scrheight*4,scrwidth*8,scrheight*3),"CHAPTER " + i.ToString());
						GUI.skin.label.fontSize = Screen.height / 15;
						float scrw = 0.7f;
						float scrh = 0;
						// Every level tile is clickable here, with no check on the previous level.
						for(int j = 1; j<=15 ;j++) {
							if(GUI.Button(new Rect(scrwidth*scrw,scrheight*scrh,scrwidth*1.3f,scrheight*1.3f),bg) ) {
								audio.PlayOneShot(click);
								Application.LoadLevel(i.ToString()+"_"+j.ToString());
							}
							float strw = 0;
							for(int p = 0; p < PlayerPrefs.GetInt(i.ToString() +"_"+ (j).ToString()); p++) {
								GUI.Label(new Rect(scrwidth*scrw + strw,scrheight*scrh+scrheight*0.8f,scrwidth*0.6f,scrheight*0.6f),star); strw += 0.35f*scrwidth; 
							}
							GUI.Label(new Rect(scrwidth*scrw,scrheight*scrh+scrheight*0.45f,scrwidth*1.3f,scrheight*1.3f),j.ToString());
							scrw +=1.8f;
							if(j%5==0) {
								scrh += 1.2f; scrw = 0.7f;
							}
						}
					}
				}
			}
		}

	}

	/// <summary>
	/// Subscribes to OpenIAB's static events in Awake, so the handlers are in place before Start
	/// calls OpenIAB.init.
	/// </summary>
	void Awake()
	{
		OpenIABEventManager.billingSupportedEvent += OnBillingSupported;
		OpenIABEventManager.billingNotSupportedEvent += OnBillingNotSupported;
		OpenIABEventManager.purchaseSucceededEvent += OnPurchaseSucceded;
		OpenIABEventManager.purchaseFailedEvent += OnPurchaseFailed;
		OpenIABEventManager.consumePurchaseSucceededEvent += OnConsumePurchaseSucceeded;
		OpenIABEventManager.consumePurchaseFailedEvent += OnConsumePurchaseFailed;
		OpenIABEventManager.transactionRestoredEvent += OnTransactionRestored;
		OpenIABEventManager.restoreSucceededEvent += OnRestoreSucceeded;
		OpenIABEventManager.restoreFailedEvent += OnRestoreFailed;
	}
	
	/// <summary>
	/// Removes exactly the handlers added in Awake, so the static events stop calling a destroyed
	/// menu.
	/// </summary>
	void OnDestroy()
	{
		OpenIABEventManager.billingSupportedEvent -= OnBillingSupported;
		OpenIABEventManager.billingNotSupportedEvent -= OnBillingNotSupported;
		OpenIABEventManager.purchaseSucceededEvent -= OnPurchaseSucceded;
		OpenIABEventManager.purchaseFailedEvent -= OnPurchaseFailed;
		OpenIABEventManager.consumePurchaseSucceededEvent -= OnConsumePurchaseSucceeded;
		OpenIABEventManager.consumePurchaseFailedEvent -= OnConsumePurchaseFailed;
		OpenIABEventManager.transactionRestoredEvent -= OnTransactionRestored;
		OpenIABEventManager.restoreSucceededEvent -= OnRestoreSucceeded;
		OpenIABEventManager.restoreFailedEvent -= OnRestoreFailed;
	}
	
	/// <summary>
	/// Once billing is confirmed, asks the store for the state of the single SKU.
	/// </summary>
	void OnBillingSupported() 
	{
		Debug.Log("Billing is supported");
		OpenIAB.queryInventory(new string[] { SKU });
	}
	
	void OnBillingNotSupported(string error) 
	{
		Debug.Log("Billing not supported: " + error);
	}
	
	void OnQueryInventoryFailed(string error) 
	{
		Debug.Log("Query inventory failed: " + error);
	}
	
	/// <summary>
	/// A matching SKU stores donate = 1. From its next pass, OnGUI switches to the ad-free branch,
	/// and later banner requests are skipped.
	/// </summary>
	void OnPurchaseSucceded(Purchase purchase) 
	{
		if (purchase.Sku == SKU) 
		{
			PlayerPrefs.SetInt("donate",1);
		}

	}
	
	void OnPurchaseFailed(int errorCode, string error) 
	{
		Debug.Log("Purchase failed: " + error);
	}
	
	void OnConsumePurchaseSucceeded(Purchase purchase) 
	{
		Debug.Log("Consume purchase succeded: " + purchase.ToString());
	}
	
	void OnConsumePurchaseFailed(string error) 
	{
		Debug.Log("Consume purchase failed: " + error);
	}
	
	void OnTransactionRestored(string sku) 
	{
		Debug.Log("Transaction restored: " + sku);
	}
	
	void OnRestoreSucceeded() 
	{
		Debug.Log("Transactions restored successfully");
	}

	void OnRestoreFailed(string error) 
	{
		Debug.Log("Transaction restore failed: " + error);
	}

}
