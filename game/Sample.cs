/*
 * Demo screen that adds the icon banner to its own object and drives the native game-selection
 * interface from on-screen buttons. Start stores the native class and current activity that later
 * button presses pass to static calls, so it must run before any button is used.
 */
using UnityEngine;

public class Sample : MonoBehaviour {

	GameSelectionIconBanner iconBanner;
	AndroidJavaClass gameSelection;
	AndroidJavaObject currentActivity;

    // Use this for initialization
    void Start () {
        // Adding the component starts the banner's own polling for its address, so it appears
        // without a button press.
        iconBanner = gameObject.AddComponent<GameSelectionIconBanner> ();
        gameSelection = new AndroidJavaClass ("jp.co.cabeat.gameselection.unity.GameSelectionUnityInterface");
        currentActivity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity");
    }
    
    // Update is called once per frame
    void Update () {
    }

	/// <summary>
	/// Draws five full-width demo buttons, each 100 px tall and stacked downward from y 100.
	/// </summary>
	void OnGUI () {
		var height = 100;
		var startPosition = 100;
		var width = Screen.width;

		if (GUI.Button (new Rect (0, startPosition, width, height), "showInterstitial")) {
			showGameSelectionInterstitial ();
		}
		startPosition += height;
		if(GUI.Button(new Rect(0,startPosition,width,height),"addIconAd")) {
			iconView();
		}
		startPosition += height;
		if(GUI.Button(new Rect(0,startPosition,width,height),"removeIconAd")) {
			gameSelection.CallStatic ("removeIconAd", currentActivity);
		}
		startPosition += height;
		if(GUI.Button(new Rect(0,startPosition,width,height),"showWall")) {
			showGameSelectionWall();
		}
		startPosition += height;
		// This only hides the banner's web view; the banner's Show method can make it visible
		// again.
		if(GUI.Button(new Rect(0,startPosition,width,height),"removeIconBanner")) {
			iconBanner.Hidden ();
		}
	}

	void showGameSelectionInterstitial () {
		gameSelection.CallStatic ("showInterstitial", currentActivity);
	}

	void iconView () {
		gameSelection.CallStatic ("addIconAd", currentActivity);
	}

	void showGameSelectionWall () {
		gameSelection.CallStatic ("showWall", currentActivity);
	}
}
