/*
 * Places a tappable continue button by screen height and, when tapped, resumes play at the level
 * stored under savedLevel. Start sizes the GUIC texture once into one of three height tiers, and
 * Update watches for a single finished touch on this object's texture. A tap is ignored while the
 * Java-side isDisplay call returns true. When getInstalledAppNum returns 0, the tap only shows an
 * alert. Otherwise it clears achievements, loads the saved level and resets the per-run keys in
 * PlayerPrefs.
 */
using UnityEngine;

public class GUIConti_cs : MonoBehaviour {
	
	public AudioClip audioClip;
	
	public GUITexture GUIC;

	
	/// <summary>
	/// Start reads the screen size once, so later resolution changes are not picked up.
	/// </summary>
	private float mcHeight;
	private float mcWidth;
	
	/// <summary>
	/// The three tiers cover every height: above 1000, 701 to 1000, and 700 or less. In each tier x
	/// is about minus half the width, so the button sits centred on viewport x 0.5. The y value is
	/// 6/20 of the height above the bottom edge, e.g. 800 px gives 240.
	/// </summary>
	void Start(){
		mcHeight = Screen.height;
		mcWidth = Screen.width;
		if( Screen.height > 1000){
			GUIC.pixelInset = new Rect(-264 , mcHeight * 6 / 20 , 528 , 106);
			GUIC.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}else if( Screen.height > 700 && Screen.height <= 1000){
			GUIC.pixelInset = new Rect(-218 , mcHeight * 6 / 20 , 440 , 90);
			GUIC.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}else if( Screen.height <= 700 ){
			GUIC.pixelInset = new Rect(-174 , mcHeight * 6 / 20 , 352 , 74);
			GUIC.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// 入力がされていないとき、処理を終了する。
		if (Input.touchCount != 1){
			// Zero or several touches skip the frame, so a multi-finger tap never triggers the
			// button.
			return;
		}
		
		// タッチの状態を取得
		Touch t = Input.touches[0];

		// タッチ入力が開始された（または、マウスクリック）
		if (t.phase == TouchPhase.Ended) {
			// HitTest uses the GUITexture on this object through the legacy guiTexture property,
			// not the GUIC field. Because && short-circuits, the Java call only runs after the hit
			// test passes.
			if (guiTexture.HitTest (t.position) && menuAdControl.fmf.Call<bool>("isDisplay") != true ) {
				audio.PlayOneShot(audioClip);
				
				// 無料アプリインストールしてるか
				int installedAppNum = menuAdControl.fmf.Call<int>("getInstalledAppNum");
				Debug.Log("installedAppNum: " + installedAppNum);
				
				// With no installed app the alert is shown and the method returns, so savedLevel
				// is not read and no level loads.
				if (installedAppNum == 0){
					menuAdControl.fmf.Call("showFmfAlert","前回の続きからプレイ", "おすすめ無料アプリを1つDLしていただくと前回の続きからプレイできます！\n今後も無料でUPDATEをさせて頂くためにご協力お願いいたしますm(__)m\n※無料アプリをDLすると初回のみ自動で起動します。");
					return;
				} else {
					menuAdControl.fmf.Call("clearAchievement");
					Debug.Log("PlayerPrefs.GetFloat(savedLevel): " + PlayerPrefs.GetFloat("savedLevel"));
					// savedLevel is read as a float and compared to the whole numbers 1 to 20. Any
					// other value, including the 0 that GetFloat returns for a missing key,
					// matches no branch, and no level loads.
					if (PlayerPrefs.GetFloat("savedLevel") == 1 ){
						Application.LoadLevel("level1"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 2 ){
						Application.LoadLevel("level2"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 3 ){
						Application.LoadLevel("level3"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 4 ){
						Application.LoadLevel("level4"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 5 ){
						Application.LoadLevel("level5"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 6 ){
						Application.LoadLevel("level6"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 7 ){
						Application.LoadLevel("level7"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 8 ){
						Application.LoadLevel("level8"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 9 ){
						Application.LoadLevel("level9"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 10 ){
						Application.LoadLevel("level10"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 11 ){
						Application.LoadLevel("level11"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 12 ){
						Application.LoadLevel("level12"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 13 ){
						Application.LoadLevel("level13"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 14 ){
						Application.LoadLevel("level14"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 15 ){
						Application.LoadLevel("level15"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 16 ){
						Application.LoadLevel("level16"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 17 ){
						Application.LoadLevel("level17"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 18 ){
						Application.LoadLevel("level18"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 19 ){
						Application.LoadLevel("level19"); 
					} if (PlayerPrefs.GetFloat("savedLevel") == 20 ){
						Application.LoadLevel("level20"); 
					}
					// LoadLevel takes effect after this frame, so the reset still runs; savedLevel
					// and maxLevel are kept, and the run goes on in normal mode.
					PlayerPrefs.DeleteKey("deadNum");
					PlayerPrefs.DeleteKey("weaponset");
					PlayerPrefs.SetInt("survival",0);
					PlayerPrefs.SetInt("health",9);
				}
			}
		}
	}
}
