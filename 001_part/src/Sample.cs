using UnityEngine;

public class Sample : MonoBehaviour {

	GameSelectionIconBanner iconBanner;

    // Use this for initialization
    void Start () {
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
		}
		startPosition += height;
		if(GUI.Button(new Rect(0,startPosition,width,height),"showWall")) {
			showGameSelectionWall();
		}
		startPosition += height;
		// iconBanner is never assigned in this class, so this button needs it set from elsewhere
		// first.
		if(GUI.Button(new Rect(0,startPosition,width,height),"removeIconBanner")) {
			iconBanner.Hidden ();
		}
	}

	void showGameSelectionInterstitial () {
	}

	void iconView () {
	}

	void showGameSelectionWall () {
	}
}
