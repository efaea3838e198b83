/*
 * Shows a web view banner whose address comes from a Java interface on Android. Start launches a
 * coroutine that polls for the address, creates the web view, routes its messages back to Java and
 * sizes it from the screen width. Show, Hidden and SetMargins use the web view that the coroutine
 * creates, so calling them before it exists throws a NullReferenceException.
 */
using UnityEngine;
using System.Collections;

public class GameSelectionIconBanner : MonoBehaviour {
	
	string url;

	WebViewObject webView;

    // Use this for initialization
    void Start () {
    	StartCoroutine ("CreateWebView");
    }

	public void Show () {
		webView.SetVisibility (true);
	}

	public void Hidden () {
		webView.SetVisibility (false);
	}

	public void SetMargins (int left, int top, int right, int bottom) {
		webView.SetMargins (left, top, right, bottom);
	}

	IEnumerator CreateWebView () {
		AndroidJavaClass gameSelection = new AndroidJavaClass ("jp.co.cabeat.gameselection.unity.GameSelectionUnityInterface");
		AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");

		// Polls every 0.1 s until the result is not null, not empty and not the text "(null)".
		while (url == null || url.Length == 0 || url == "(null)") {
			url = gameSelection.CallStatic<string> ("getIconBannerUrl", currentActivity);
			yield return new WaitForSeconds (0.1f);
		}

		url = url.Insert(url.Length, "&unity=true");
		
		webView = new GameObject("WebViewObject").AddComponent<WebViewObject>();
		webView.Init(
			(message) => {
				// Store links go to the install call; every other message goes to the external
				// browser call.
				if (message.IndexOf("https://play.google.com") != -1) {
					gameSelection.CallStatic ("installCallFromJS", currentActivity, message);
				} else {
					gameSelection.CallStatic("externalBrowserCallFromJS", currentActivity, message);
				}
			});

		// The view sits at the top of the screen with a fixed height. Width 640 gives 640/32*5 =
		// 100 pixels, width 1080 gives a 960 by 150 area with 60 pixel sides, and width 800 gives
		// 640 by 100 with 80 pixel sides.
		if(Screen.width <= 640) {
			webView.SetMargins(0, 0, 0, Screen.height - ((Screen.width/32)*5)); // 20%で中央配置
		} else if(Screen.width == 1080) {
			float magni = 1.5f;
			int marginX = (Screen.width - (int)(640 * magni)) / 2;
			webView.SetMargins(marginX, 0, marginX, Screen.height - (int)(100 * magni));
		} else {
			int marginX = (Screen.width - 640) / 2;
			webView.SetMargins(marginX, 0, marginX, Screen.height - 100);
		}
		Debug.Log(url);
		webView.LoadURL(url);
		webView.SetVisibility(true);

		// Only on macOS and iOS does the page get window.Unity.call, which passes a message by
		// briefly adding an iframe whose src is 'unity:' plus the message.
		switch (Application.platform) {
		case RuntimePlatform.OSXEditor:
		case RuntimePlatform.OSXPlayer:
		case RuntimePlatform.IPhonePlayer:
			webView.EvaluateJS("window.addEventListener('load', function() {" +
			                   "\twindow.Unity = {" +
			                   "\t\tcall:function(msg) {" +
			                   "\t\t\tvar iframe = document.createElement('IFRAME');" +
			                   "\t\t\tiframe.setAttribute('src', 'unity:' + msg);" +
			                   "\t\t\tdocument.documentElement.appendChild(iframe);" +
			                   "\t\t\tiframe.parentNode.removeChild(iframe);" +
			                   "\t\t\tiframe = null;" +
			                   "\t\t}" +
			                   "\t}}, false);");
			break;
		}
	}
}
