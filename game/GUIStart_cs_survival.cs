/*
 * Starts survival mode from a button placed at 9/20 of the screen height, above the other start
 * button at 6/20. A single finished tap inside this object's texture, while isDisplay returns
 * false, plays a clip, clears deadNum and weaponset, sets survival to 1 and health to 9, then
 * loads level1 with no install check.
 */
using UnityEngine;

public class GUIStart_cs_survival : MonoBehaviour {

	public AudioClip audioClip;

	public GUITexture GUIS;
	
	
	private float mHeight;
	private float mWidth;
	
	// Use this for initialization
	void Start () {
		mHeight = Screen.height;
		mWidth = Screen.width;
		if( Screen.height > 1000){
			GUIS.pixelInset = new Rect(-264 , mHeight * 9 / 20 , 528 , 106);
			GUIS.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}else if( Screen.height > 700 && Screen.height <= 1000){
			GUIS.pixelInset = new Rect(-218 , mHeight * 9 / 20 , 440 , 90);
			GUIS.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}else if( Screen.height <= 700 ){
			GUIS.pixelInset = new Rect(-174 , mHeight * 9 / 20 , 352 , 74);
			GUIS.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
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
			if (guiTexture.HitTest (t.position) && menuAdControl.fmf.Call<bool>("isDisplay") != true ) {
				audio.PlayOneShot(audioClip);
				PlayerPrefs.DeleteKey("deadNum");
				PlayerPrefs.DeleteKey("weaponset");
				// survival 1 is what turns off the game-over continue button, which acts only
				// while this key is 0.
				PlayerPrefs.SetInt("survival",1);
				PlayerPrefs.SetInt("health",9);
				Application.LoadLevel("level1"); 
			}
		}
	}
}
