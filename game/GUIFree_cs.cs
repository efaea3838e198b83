/*
 * Lays out a button at 3/20 of the screen height in one of three size tiers. On a single finished
 * tap inside this object's texture, it plays a clip and calls the static showWall Java method with
 * the current activity, both taken from menuAdControl. Taps are ignored while the isDisplay call
 * returns true.
 */
using UnityEngine;

public class GUIFree_cs : MonoBehaviour {
	
	public AudioClip audioClip;
	
	public GUITexture GUIF;
	
	
	private float mfHeight;
	private float mfWidth;
	
	
	void Start(){
		mfHeight = Screen.height;
		mfWidth = Screen.width;
		if( Screen.height > 1000){
			GUIF.pixelInset = new Rect(-264 , mfHeight * 3 / 20 , 528 , 106);
			GUIF.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}else if( Screen.height > 700 && Screen.height <= 1000){
			GUIF.pixelInset = new Rect(-218 , mfHeight * 3 / 20 , 440 , 90);
			GUIF.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}else if( Screen.height <= 700 ){
			GUIF.pixelInset = new Rect(-174 , mfHeight * 3 / 20 , 352 , 74);
			GUIF.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}
	}
	// Update is called once per frame
	void Update () {
		
		// 入力がされていないとき、処理を終了する。
		if (Input.touchCount != 1){
			return;
		}
		
		// タッチの状態を取得
		Touch t = Input.touches[0];
		
		// タッチ入力が開始された（または、マウスクリック）
		if (t.phase == TouchPhase.Ended) {
			// Both conditions are checked on each finished touch, and the Java call runs only when
			// the hit test passes because && short-circuits.
			if (guiTexture.HitTest (t.position) && menuAdControl.fmf.Call<bool>("isDisplay") != true ) {
				audio.PlayOneShot(audioClip);
				menuAdControl.amoad.CallStatic("showWall", menuAdControl.activity );
			}
		}
	}
}
