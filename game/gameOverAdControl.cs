/*
 * Fills the game-over screen with ads and hides them when the object is destroyed. Start stores
 * the Unity player's current activity in public statics and shows a marquee. On Android it also
 * creates one banner and four single-icon views, positioned by screen width and height tiers. It
 * then registers, starts and shows a spot through IMobileSdkAdsUnityPlugin, opens a web view on
 * the url field in a small area near the right edge, and loads the static amoad Java class.
 * OnDestroy hides the marquee, banner, icons and web view using what Start stored.
 */
using UnityEngine;

public class gameOverAdControl : MonoBehaviour {
	
	// 一番親となる AndroidJavaClass
	public static AndroidJavaClass unityPlayer;

	// current activity
	public static AndroidJavaObject activity;


	AppCCloud appc;
	int bannerId;
	int iconId_1,iconId_2,iconId_3,iconId_4;
	public static AndroidJavaClass amoad;
	private WebViewObject wv;


	// Use this for initialization
	void Start () {
		Debug.Log("Screen.width: " + Screen.width);
		Debug.Log("Screen.height: " + Screen.height);

		int screenWidth = Screen.width;
		// Integer copies are used, so every position below is computed with integer division,
		// which truncates.
		int screenHeight = Screen.height;

		// 一番親となる AndroidJavaClass
		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		
		// current Activity
		activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		
		appc = new AppCCloud ()
			.SetMK_iOS("YOUR_APPC_MEDIA_KEY") // SDKキー※iOSターゲットでのビルド時に設定必須。
				.Start();
		appc.Ad.ShowMarqueeView (AppCCloud.Vertical.Bottom);
		
		if(SystemInfo.operatingSystem.Contains("Android")){
			// Tiers are checked in order: width above 1900 uses thirds of the screen, width above
			// 1000 uses halves minus an offset, and narrower screens split by height above 500.
			// For 1080 x 1920 the second tier applies, so the banner y is 1920/2-50 = 910.
			if (bannerId==0){
				if(screenWidth > 1900){
					bannerId = iMobile.createIMobileAdView_Android(88891, 190292, 160, screenHeight/3-50); 
				}else if (screenWidth > 1000){
					bannerId = iMobile.createIMobileAdView_Android(88891, 190292, 160, screenHeight/2-50);
				}else if (screenHeight > 500){
					bannerId = iMobile.createIMobileAdView_Android(88891, 190292, 160, screenHeight/2+40);
				}else{
					bannerId = iMobile.createIMobileAdView_Android(88891, 190292, 120, screenHeight/2+30);
				}
				
				// アイコン広告数指定
				iMobileIconParams_Android iconParam = new iMobileIconParams_Android();
				// Each view holds one icon, so the four icons below are separate views placed one
				// by one, and the same params object is reused for all four.
				iconParam.iconNumber = 1;
				
				if(screenWidth > 1900){
					iconId_1 = iMobile.createIMobileAdIconView_Android(88891, 190293, 10, 30, 75, 75, iconParam);
				}else if(screenWidth > 1000){
					iconId_1 = iMobile.createIMobileAdIconView_Android(88891, 190293, 10, 30, 75, 75, iconParam);
				}else if (screenHeight > 500){
					iconId_1 = iMobile.createIMobileAdIconView_Android(88891, 190293, 10, 35, 75, 75, iconParam);
				}else{
					iconId_1 = iMobile.createIMobileAdIconView_Android(88891, 190293, 10, 35, 75, 75, iconParam);
				}
				if(screenWidth > 1900){
					iconId_2 = iMobile.createIMobileAdIconView_Android(88891, 191250, screenWidth/3-85, 30, 75, 75, iconParam);
				}else if(screenWidth > 1000){
					iconId_2 = iMobile.createIMobileAdIconView_Android(88891, 191250, screenWidth/2-85, 30, 75, 75, iconParam);
				}else if (screenHeight > 500){
					iconId_2 = iMobile.createIMobileAdIconView_Android(88891, 191250, screenWidth/2+85, 35, 75, 75, iconParam);
				}else{
					iconId_2 = iMobile.createIMobileAdIconView_Android(88891, 191250, screenWidth/2+50, 35, 75, 75, iconParam);
				}
				if(screenWidth > 1900){
					iconId_3 = iMobile.createIMobileAdIconView_Android(88891, 191253, 10, screenHeight/3-85, 75, 75, iconParam);
				}else if(screenWidth > 1000){
					iconId_3 = iMobile.createIMobileAdIconView_Android(88891, 191253, 10, screenHeight/2-85, 75, 75, iconParam);
				}else if(screenHeight > 500){
					iconId_3 = iMobile.createIMobileAdIconView_Android(88891, 191253, 10, screenHeight/2+25, 75, 75, iconParam);
				}else{
					iconId_3 = iMobile.createIMobileAdIconView_Android(88891, 191253, 10, screenHeight/2+15, 75, 75, iconParam);
				}
				if(screenWidth > 1900){
					// The fourth icon combines the second icon's x with the third icon's y, e.g.
					// 1080 x 1920 gives x 455, y 875.
					iconId_4 = iMobile.createIMobileAdIconView_Android(88891, 191254, screenWidth/3-85, screenHeight/3-85, 75, 75, iconParam);
				}else if(screenWidth > 1000){
					iconId_4 = iMobile.createIMobileAdIconView_Android(88891, 191254, screenWidth/2-85, screenHeight/2-85, 75, 75, iconParam);
				}else if(screenHeight > 500){
					iconId_4 = iMobile.createIMobileAdIconView_Android(88891, 191254, screenWidth/2+85, screenHeight/2+25, 75, 75, iconParam);
				}else{
					iconId_4 = iMobile.createIMobileAdIconView_Android(88891, 191254, screenWidth/2+50, screenHeight/2+15, 75, 75, iconParam);
				}

			} else {
				iMobile.showIMobileAdView(bannerId);
				iMobile.showIMobileAdView(iconId_1);
				iMobile.showIMobileAdView(iconId_2);
				iMobile.showIMobileAdView(iconId_3);
				iMobile.showIMobileAdView(iconId_4);
			}
		} else if(SystemInfo.operatingSystem.Contains("iPhone")){
			
		}

		// register, start and show are called in that order with the same spot id, after the
		// banner and icons.
		IMobileSdkAdsUnityPlugin.register("PUBLISHER_ID", "MEDIA_ID", "SPOT_ID");
		IMobileSdkAdsUnityPlugin.start("SPOT_ID");
		IMobileSdkAdsUnityPlugin.show("SPOT_ID");

		wv = new GameObject("WebViewObject").AddComponent<WebViewObject>();
		// Messages from the page that start with http are opened with Application.OpenURL, and any
		// other message is dropped.
		wv.Init (
			msg => {
				if (msg.StartsWith("http")) {
					Application.OpenURL(msg);
				}
			}
		);
		// url is a field set at declaration, so it already holds its value when Start runs.
		wv.LoadURL(url);
		//横の長さ
		wv.SetMargins((screenWidth * 69/100), screenHeight * 42/100, 50, screenHeight * 43/100);
		// The margins set just above are left 69%, top 42%, right 50 px and bottom 43% of the
		// screen. For 1080 x 1920 that gives 745, 806, 50 and 825, leaving a strip about 285 x 289
		// near the right edge.
		wv.SetVisibility(true);

		// amoad is assigned at the end of Start and is public static, so other classes can reach
		// it after this point.
		amoad = new AndroidJavaClass("com.amoad.amoadsdk.unity.WallPlugin");
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnDestroy() {
		appc.Ad.HideMarqueeView ();

		//バナー広告の非表示
		iMobile.hideIMobileAdView(bannerId);
		//アイコン広告の非表示
		iMobile.hideIMobileAdView(iconId_1);
		iMobile.hideIMobileAdView(iconId_2);
		iMobile.hideIMobileAdView(iconId_3);
		iMobile.hideIMobileAdView(iconId_4);

		// The web view is hidden, not destroyed, and only when Start created it.
		if (wv != null)
			wv.SetVisibility(false);
	}


    /// <summary>
    /// Page loaded into the web view by Start.
    /// </summary>
    private string url = "https://icon-ad.example/index.html";

}
