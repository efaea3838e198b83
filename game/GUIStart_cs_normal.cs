/*
 * Starts normal mode from a button laid out at 6/20 of the screen height. On a single finished tap
 * inside this object's texture, and only while isDisplay returns false, it plays a clip and asks
 * the Java side how many apps are installed. With none it shows an alert and stops; otherwise it
 * opens a two-choice dialog through DialogManager. Both answers reset the per-run keys and set
 * survival to 0. One answer then loads level1, and the other loads the level stored as maxLevel.
 */
using UnityEngine;

public class GUIStart_cs_normal : MonoBehaviour {
	
	public AudioClip audioClip;
	
	public GUITexture GUIS;

	
	private float mHeight;
	private float mWidth;
	
	// Use this for initialization
	void Start () {
		mHeight = Screen.height;
		mWidth = Screen.width;
		if( Screen.height > 1000){
			GUIS.pixelInset = new Rect(-264 , mHeight * 6 / 20 , 528 , 106);
			GUIS.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}else if( Screen.height > 700 && Screen.height <= 1000){
			GUIS.pixelInset = new Rect(-218 , mHeight * 6 / 20 , 440 , 90);
			GUIS.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}else if( Screen.height <= 700 ){
			GUIS.pixelInset = new Rect(-174 , mHeight * 6 / 20 , 352 , 74);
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
				
				// 無料アプリインストールしてるか
				int installedAppNum = menuAdControl.fmf.Call<int>("getInstalledAppNum");
				Debug.Log("installedAppNum: " + installedAppNum);
				
				// A count of 0 ends the tap here, so the dialog and every PlayerPrefs change are
				// skipped.
				if (installedAppNum == 0){
					menuAdControl.fmf.Call("showFmfAlert","コンティニューモード開放", "おすすめ無料アプリを1つDLしていただくと無限にコンティニュー可能なモードが開放されます！\n今後も無料でUPDATEをさせて頂くためにご協力お願いいたしますm(__)m\n※無料アプリをDLすると初回のみ自動で起動します。");
					return;
				} else {
					DialogManager.Instance.SetLabel("はじめから","続きから","Close");
					// The delegate runs when the dialog reports a choice, not during this Update,
					// so nothing is written or loaded until then.
					DialogManager.Instance.ShowSelectDialog(" コンティニューしますか？", delegate(bool result) {
						// A true result starts from level1 whatever progress is saved.
						if(result) {
							PlayerPrefs.DeleteKey("deadNum");
							PlayerPrefs.DeleteKey("weaponset");
							PlayerPrefs.SetInt("survival",0);
							PlayerPrefs.SetInt("health",9);
							Application.LoadLevel("level1"); 
						}else{
							PlayerPrefs.DeleteKey("deadNum");
							PlayerPrefs.DeleteKey("weaponset");
							PlayerPrefs.SetInt("survival",0);
							PlayerPrefs.SetInt("health",9);


							// maxLevel 0, which is also what GetFloat returns when the key is
							// missing, is treated like 1 and loads level1. Whole values 2 to 20
							// load the matching level, e.g. 12 loads level12. Anything else
							// matches no branch, and nothing loads.
							if (PlayerPrefs.GetFloat("maxLevel") == 0 || PlayerPrefs.GetFloat("maxLevel") == 1 ){
								Application.LoadLevel("level1"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 2 ){
								Application.LoadLevel("level2"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 3 ){
								Application.LoadLevel("level3"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 4 ){
								Application.LoadLevel("level4"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 5 ){
								Application.LoadLevel("level5"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 6 ){
								Application.LoadLevel("level6"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 7 ){
								Application.LoadLevel("level7"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 8 ){
								Application.LoadLevel("level8"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 9 ){
								Application.LoadLevel("level9"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 10 ){
								Application.LoadLevel("level10"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 11 ){
								Application.LoadLevel("level11"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 12 ){
								Application.LoadLevel("level12"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 13 ){
								Application.LoadLevel("level13"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 14 ){
								Application.LoadLevel("level14"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 15 ){
								Application.LoadLevel("level15"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 16 ){
								Application.LoadLevel("level16"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 17 ){
								Application.LoadLevel("level17"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 18 ){
								Application.LoadLevel("level18"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 19 ){
								Application.LoadLevel("level19"); 
							} if (PlayerPrefs.GetFloat("maxLevel") == 20 ){
								Application.LoadLevel("level20"); 
							}
						}
					});
				}
			}
		}
	}
}
