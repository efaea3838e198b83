/*
 * Sets up the menu's ads and a web view on start and hides them on destroy. Start stores the
 * current Android activity in static fields and starts the marquee ad. On Android it creates a
 * banner and four single-icon views, placed by screen-size bucket. It then initialises a Java
 * library, opens a web view that sends http links to the browser, and makes a conversion call.
 * OnDestroy hides each view by the ids saved in the fields.
 */
using UnityEngine;

public class menuAdControl : MonoBehaviour {


    /// <summary>
    /// These are static, so every instance shares them, and each Start overwrites them.
    /// </summary>
    public static AndroidJavaClass unityPlayer;
    public static AndroidJavaObject activity;

    private AppCCloud appc;

    /// <summary>
    /// These hold the ids returned by the creation calls, which OnDestroy passes back to hide the
    /// views.
    /// </summary>
    private int bannerId;
    private int iconId_1;
    private int iconId_2;
    private int iconId_3;
    private int iconId_4;

    public static AndroidJavaClass amoad;

    public static AndroidJavaObject fmf;

    string url = "https://icon-ad.example/index.html";
    WebViewObject wv;

    void Start() {
        Debug.Log ("Screen.width: " + Screen.width);
        Debug.Log ("Screen.height: " + Screen.height);
        int width = Screen.width;
        int height = Screen.height;

        unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
        activity = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");

        appc = new AppCCloud ()
            .SetMK_iOS ("YOUR_APPC_MEDIA_KEY")
            .Start ();
        appc.Ad.ShowMarqueeView (AppCCloud.Vertical.TOP_LEFT);
        // >iPhoneは広告を出さない
        if (SystemInfo.operatingSystem.Contains ("Android")) {
            // バナー
            if (bannerId == 0) {
                // The buckets are checked in order: width over 1900, width over 1000, height over
                // 500, then the rest. A 1920 by 1080 screen gives height/3 - 50 = 310, 1280 by 720
                // gives height/2 - 50 = 310, and 800 by 600 gives height/2 + 40 = 340. Only the
                // last bucket passes 120 instead of 160.
                if (width > 1900) {
                    bannerId = iMobile.createIMobileAdView_Android (88891, 190292, 160, height/3 - 50);
                } else if (width > 1000) {
                    bannerId = iMobile.createIMobileAdView_Android (88891, 190292, 160, height/2 - 50);
                } else if (height > 500) {
                    bannerId = iMobile.createIMobileAdView_Android (88891, 190292, 160, height/2 + 40);
                } else {
                    bannerId = iMobile.createIMobileAdView_Android (88891, 190292, 120, height/2 + 30);
                }
                // アイコン
                // アイコンのデフォルト設定を作成する
                iMobileIconParams_Android icon_params = new iMobileIconParams_Android();
                // アイコンの横列の数を設定する
                icon_params.iconNumber = 1;
                // アイコンを作成して画面サイズと表示位置を手動で設定する
                if (width > 1900) {
                    iconId_1 = iMobile.createIMobileAdIconView_Android( 88891, 190293, 10, 30, 75, 75, icon_params );
                } else if (width > 1000) {
                    iconId_1 = iMobile.createIMobileAdIconView_Android( 88891, 190293, 10, 30, 75, 75, icon_params );
                } else if (height > 500) {
                    iconId_1 = iMobile.createIMobileAdIconView_Android( 88891, 190293, 10, 35, 75, 75, icon_params );
                } else {
                    iconId_1 = iMobile.createIMobileAdIconView_Android( 88891, 190293, 10, 35, 75, 75, icon_params );
                }

                // A 1920 wide screen gives width/3 - 85 = 555, while a 960 by 540 screen gives
                // width/2 + 85 = 565.
                if (width > 1900) {
                    iconId_2 = iMobile.createIMobileAdIconView_Android ( 88891, 191250, width/3 - 85, 30, 75, 75, icon_params );
                } else if (width > 1000) {
                    iconId_2 = iMobile.createIMobileAdIconView_Android ( 88891, 191250, width/2 - 85, 30, 75, 75, icon_params );
                } else if (height > 500) {
                    iconId_2 = iMobile.createIMobileAdIconView_Android ( 88891, 191250, width/2 + 85, 35, 75, 75, icon_params );
                } else {
                    iconId_2 = iMobile.createIMobileAdIconView_Android ( 88891, 191250, width/2 + 50, 35, 75, 75, icon_params );
                }

                if (width > 1900) {
                    // Uses the same vertical split as the banner, so the icon lines up with it:
                    // height 1080 on a 1920 wide screen gives 360 - 85 = 275.
                    iconId_3 = iMobile.createIMobileAdIconView_Android( 88891, 191253, 10, height/3 - 85, 75, 75, icon_params );
                } else if (width > 1000) {
                    iconId_3 = iMobile.createIMobileAdIconView_Android( 88891, 191253, 10, height/2 - 85, 75, 75, icon_params );
                } else if (height > 500) {
                    iconId_3 = iMobile.createIMobileAdIconView_Android( 88891, 191253, 10, height/2 + 25, 75, 75, icon_params );
                } else {
                    iconId_3 = iMobile.createIMobileAdIconView_Android( 88891, 191253, 10, height/2 + 15, 75, 75, icon_params );
                }

                // In every bucket this icon takes the second icon's width-based value and the
                // third icon's height-based value.
                if (width > 1900) {
                    iconId_4 = iMobile.createIMobileAdIconView_Android ( 88891, 191254, width/3 - 85, height/3 - 85, 75, 75, icon_params );
                } else if (width > 1000) {
                    iconId_4 = iMobile.createIMobileAdIconView_Android ( 88891, 191254, width/2 - 85, height/2 - 85, 75, 75, icon_params );
                }  else if (height > 500) {
                    iconId_4 = iMobile.createIMobileAdIconView_Android ( 88891, 191254, width/2 + 85, height/2 + 25, 75, 75, icon_params );
                } else {
                    iconId_4 = iMobile.createIMobileAdIconView_Android ( 88891, 191254, width/2 + 50, height/2 + 15, 75, 75, icon_params );
                }
            } else {
                iMobile.showIMobileAdView (bannerId);
                iMobile.showIMobileAdView (iconId_1);
                iMobile.showIMobileAdView (iconId_2);
                iMobile.showIMobileAdView (iconId_3);
                iMobile.showIMobileAdView (iconId_4);
            }
        } else if (SystemInfo.operatingSystem.Contains ("iPhone")) {
        }
        // This runs on every platform, after the ad branch, with the activity read at the start.
        fmf = new AndroidJavaObject ("com.us.fmf.FmfLib");
        fmf.Call ("init", activity);

        // WebView
        wv = new GameObject("WebViewObject").AddComponent<WebViewObject>();
        wv.Init(
            (msg) => {
                // Messages starting with "http", which includes https, open in the system browser;
                // all other messages are dropped.
                if (msg.StartsWith("http")) {
                    Application.OpenURL(msg);
                }
            });
        wv.LoadURL(url);
        // Multiplying before dividing keeps integer precision. On 1280 by 720 the margins are 883,
        // 302, 50 and 309, which leaves a 347 by 109 area.
        wv.SetMargins (width*69/100, height*42/100, 50, height*43/100);
        wv.SetVisibility(true);

        amoad = new AndroidJavaClass ("com.amoad.amoadsdk.unity.WallPlugin");
        amoad.CallStatic ("SendConversion", activity);
    }

    void Update() {
    }

    void OnDestroy() {
        // Views are only hidden, and the WebViewObject GameObject made in Start stays in the
        // scene.
        appc.Ad.HideMarqueeView ();
        iMobile.hideIMobileAdView (bannerId);
        iMobile.hideIMobileAdView (iconId_1);
        iMobile.hideIMobileAdView (iconId_2);
        iMobile.hideIMobileAdView (iconId_3);
        iMobile.hideIMobileAdView (iconId_4);
        if (wv != null) {
            wv.SetVisibility (false);
        }
    }
}
