/*
 * Shows in-game ads while this object exists. Start creates an AppCCloud instance, shows its
 * marquee at the bottom and, on Android, creates an icon ad view. OnDestroy hides both.
 */
using UnityEngine;

public class gameAdControl : MonoBehaviour {
	
	AppCCloud appc;
	int iconId_game;

	
	// Use this for initialization
	void Start () {
		appc = new AppCCloud ()
			.SetMK_iOS("YOUR_APPC_MEDIA_KEY") // SDKキー※iOSターゲットでのビルド時に設定必須。
			.Start()
				;
		appc.Ad.ShowMarqueeView (AppCCloud.Vertical.Bottom);
		
		if(SystemInfo.operatingSystem.Contains("Android")){
			Debug.Log("iconId_game: " + iconId_game );
			if (iconId_game==0){
				iMobileIconParams_Android iconParam = new iMobileIconParams_Android();
				iconParam.iconNumber = 4;
				iconParam.iconSize = 40;
				iconParam.iconSpaceMargin = 10;
				// The returned id is kept in iconId_game so OnDestroy can hide the same view. The
				// params ask for 4 icons of size 40 with a spacing margin of 10.
				iconId_game = iMobile.createIMobileAdIconView_Android(88891, 191360, 30, 20, 250, 100, iconParam);
			} else {
				iMobile.showIMobileAdView(iconId_game);
			}
		} else if(SystemInfo.operatingSystem.Contains("iPhone")){
			
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnDestroy() {
		appc.Ad.HideMarqueeView ();
		//アイコン広告の非表示
		iMobile.hideIMobileAdView(iconId_game);
	}
}
