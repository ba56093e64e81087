/*
 * Runs the car selection panel by tweening scene objects looked up by name on every call. Next and
 * Back slide this panel to x -10 or 10 while the upgrades or level selection panel slides to x 0,
 * then replay the store button drop.
 */
using UnityEngine;

public class CarSelectionUI : MonoBehaviour {

	void Start () {	
		iTween.ScaleTo(GameObject.Find("_car2"),iTween.Hash("x",0f,"y",0f));
	}
	
	void Next(){
		iTween.MoveTo(GameObject.Find("3_CarSelection"),iTween.Hash("x",-10));
		iTween.MoveTo(GameObject.Find("_Upgrades"),iTween.Hash("x",0));
		MainMenuUI.ResetAnimatedButtons();
		MainMenuUI.AnimateButtons();
	}
	
	void Back(){
		iTween.MoveTo(GameObject.Find("3_CarSelection"),iTween.Hash("x",10));
		iTween.MoveTo(GameObject.Find("2_LevelSelection"),iTween.Hash("x",0));
		MainMenuUI.ResetAnimatedButtons();
		MainMenuUI.AnimateButtons();
	}
	
	/// <summary>
	/// There are only two cars, so NextItem always shows the second and PreItem the first, whatever
	/// is showing now.
	/// </summary>
	void NextItem(){
		iTween.ScaleTo(GameObject.Find("_car1"),iTween.Hash("x",0f,"y",0f));
		iTween.ScaleTo(GameObject.Find("_car2"),iTween.Hash("x",1f,"y",1f));
	}
	
	void PreItem(){
		iTween.ScaleTo(GameObject.Find("_car2"),iTween.Hash("x",0f,"y",0f));
		iTween.ScaleTo(GameObject.Find("_car1"),iTween.Hash("x",1f,"y",1f));
	}
}
