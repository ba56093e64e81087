/*
 * Runs the main menu and its exit and rate-us dialogs. Panels and dialogs are moved with iTween,
 * parked at x -10 or 10 when hidden and brought to 0 when shown. Start shows the saved level and
 * ads and may bring up the rate dialog. Update keeps the Play and MoreFun buttons disabled while
 * either dialog is on screen. The two static helpers are shared with the other menu panels, which
 * call ResetAnimatedButtons and then AnimateButtons to replay the store button drop.
 */
using UnityEngine;

public class MainMenuUI : MonoBehaviour {
	GameObject play;
	GameObject moreFun;	
	
	// Use this for initialization
	void Start () {
		
		ResetAnimatedButtons();
		tk2dTextMesh levelNumber = GameObject.Find("_levelNumber").GetComponent<tk2dTextMesh>();
		levelNumber.text = Preferences.Instance.Level + "";
		
		ConsoliAds.Instance.ShowBanner();
		ConsoliAds.Instance.ShowAd(ConsoliAds.AdType.TYPE_GAME_OPENING);

		play = GameObject.Find("Play");
		moreFun = GameObject.Find("MoreFun");	

		// Counts menu visits. On every third visit (3, 6, 9...) the exit dialog is pushed off and
		// the rate dialog slides in.
		Preferences.Instance.RateUs++;
		if(Preferences.Instance.RateUs % 3 == 0)
		{
			iTween.MoveTo(GameObject.Find("_dialExit"),iTween.Hash("x", -10));
			iTween.MoveTo(GameObject.Find("_dialRateUs"),iTween.Hash("x", 0));
		}

	}
	
	// Update is called once per frame
	void Update () {
		
		// ESC
		if(Input.GetKey(KeyCode.Escape)){
			iTween.MoveTo(GameObject.Find("_dialRateUs"),iTween.Hash("x", -10));
			iTween.MoveTo(GameObject.Find("_dialExit"),iTween.Hash("x", 0));
		}
		
		// If there is some dialog box opened play and moreFun buttons are disabled
		if(GameObject.Find("_dialExit").transform.position.x >= -5 || GameObject.Find("_dialRateUs").transform.position.x >= -5){
			play.GetComponent<tk2dButton>().enabled = false;
			moreFun.GetComponent<tk2dButton>().enabled = false;
		}else{
			play.GetComponent<tk2dButton>().enabled = true;
			moreFun.GetComponent<tk2dButton>().enabled = true;
		}
	}
	
	void Play(){
		
		ConsoliAds.Instance.HideBanner();
		tk2dTextMesh scoreAmount = GameObject.Find("_score").GetComponent<tk2dTextMesh>();
		scoreAmount.text = Preferences.Instance.Score +"";
		// The score label is filled in before the level selection panel slides in, so it shows the
		// current score.
		AnimateButtons();
		
		iTween.MoveTo(GameObject.Find("1_MainMenu"),iTween.Hash("x",-10));
		iTween.MoveTo(GameObject.Find("2_LevelSelection"),iTween.Hash("x",0));

		ConsoliAds.Instance.ShowAd(ConsoliAds.AdType.TYPE_GAME_CLOSING);
		
	}
	
	void Help(){
        Debug.Log("Help clicked");
	}
	
	void ResetDefaults(){
		//for quick test purposes
		Preferences.Instance.Reset();
	}
	
	// Exit dialog
	void Yes(){
		Application.Quit();
	}
	void No(){
		iTween.MoveTo(GameObject.Find("_dialExit"),iTween.Hash("x",-10));
	}
	
	// Rateus dialog
	void YesLike(){		
		Application.OpenURL(ConsoliAds.Instance.RateUsURL());
		iTween.MoveTo(GameObject.Find("_dialRateUs"),iTween.Hash("x", -10));
	}
	void NoLike(){	
		iTween.MoveTo(GameObject.Find("_dialRateUs"),iTween.Hash("x", -10));
	}
	
	void MoreFun(){
		Application.OpenURL(ConsoliAds.Instance.MoreFunURL());
	}

	/// <summary>
	/// Snaps the store button to y 3 with no tween, keeping its x and z, so AnimateButtons always
	/// starts its drop from the same height.
	/// </summary>
	public static void ResetAnimatedButtons(){
		Vector3 storePos = new Vector3(GameObject.Find("_store_btn").transform.position.x, 3.0f, GameObject.Find("_store_btn").transform.position.z);
		GameObject.Find("_store_btn").transform.position = storePos;
	}
	public static void AnimateButtons(){
		iTween.MoveTo(GameObject.Find("_store_btn"),iTween.Hash("y",1.808074));
	}
}
