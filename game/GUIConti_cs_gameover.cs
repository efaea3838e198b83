/*
 * Game-over version of the continue button, which is laid out and active only while the survival
 * key in PlayerPrefs is 0. Start places the GUIC texture at 3/20 of the screen height in one of
 * three size tiers. On a single finished touch inside this object's texture, Update plays the
 * clip, resets the per-run keys and reloads the level named by savedLevel. Unlike the menu
 * version, it makes no Java-side display or install checks.
 */
using UnityEngine;

public class GUIConti_cs_gameover : MonoBehaviour {
	
	public AudioClip audioClip;
	
	public GUITexture GUIC;
	
	private float mcHeight;
	private float mcWidth;
	
	void Start(){
		mcHeight = Screen.height;
		mcWidth = Screen.width;
		// When survival is not 0 the layout is skipped, and the texture keeps whatever inset it
		// was given in the scene.
		if(PlayerPrefs.GetInt("survival")==0){
			if( Screen.height > 1000){
				GUIC.pixelInset = new Rect(-264 , mcHeight * 3 / 20 , 528 , 106);
				GUIC.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
			}else if( Screen.height > 700 && Screen.height <= 1000){
				GUIC.pixelInset = new Rect(-218 , mcHeight * 3 / 20 , 440 , 90);
				GUIC.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
			}else if( Screen.height <= 700 ){
				GUIC.pixelInset = new Rect(-174 , mcHeight * 3 / 20 , 352 , 74);
				GUIC.transform.localPosition = new Vector3 (0.5f, 0, 1.0f);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		// survival is read every frame, so changing it while this object is alive turns the button
		// on or off at once.
		if(PlayerPrefs.GetInt("survival")==0){
			// 入力がされていないとき、処理を終了する。
			if (Input.touchCount != 1){
				return;
			}
			
			// タッチの状態を取得
			Touch t = Input.touches[0];
			
			
			// タッチ入力が開始された（または、マウスクリック）
			if (t.phase == TouchPhase.Ended) {
				if (guiTexture.HitTest (t.position)) {
					audio.PlayOneShot(audioClip);
					
					// deadNum and weaponset are deleted and health is set to 9 before the load is
					// requested. survival is left as it is, which is 0 on this path.
					PlayerPrefs.DeleteKey("deadNum");
					PlayerPrefs.DeleteKey("weaponset");
					PlayerPrefs.SetInt("health",9);
					
					// As in the menu button, only savedLevel values 1 to 20 load a level. For
					// example, 7 loads level7, while 0 or 21 load nothing.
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
				}
			}
		}
	}
}
