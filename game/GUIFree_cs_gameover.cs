/*
 * The same free-app button as the menu one, placed higher at 6/20 of the screen height. On a
 * single finished tap inside this object's texture, it plays a clip and calls showWall through
 * menuAdControl's static Java class and activity.
 */
using UnityEngine;

public class GUIFree_cs_gameover : MonoBehaviour {
	
	public AudioClip audioClip;
	
	public GUITexture GUIF;
	
	
	private float mfHeight;
	private float mfWidth;

	/// <summary>
	/// Each tier pairs a fixed pixel size with an x offset near minus half that width, so the
	/// button stays centred on viewport x 0.5 whatever the height.
	/// </summary>
	void Start(){
		mfHeight = Screen.height;
		mfWidth = Screen.width;
		if( Screen.height > 1000){
			// 6/20 of height, e.g. 1280 * 6 / 20 = 384 px above the bottom edge.
			GUIF.pixelInset = new Rect(-264 , mfHeight * 6 / 20 , 528 , 106);
			GUIF.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}else if( Screen.height > 700 && Screen.height <= 1000){
			GUIF.pixelInset = new Rect(-218 , mfHeight * 6 / 20 , 440 , 90);
			GUIF.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}else if( Screen.height <= 700 ){
			GUIF.pixelInset = new Rect(-174 , mfHeight * 6 / 20 , 352 , 74);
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
			if (guiTexture.HitTest (t.position) && menuAdControl.fmf.Call<bool>("isDisplay") != true ) {
				audio.PlayOneShot(audioClip);
				menuAdControl.amoad.CallStatic("showWall", menuAdControl.activity );

			}
		}
	}
}
