/*
 * Runs the level selection panel. Start hides the second city, NextItem and PreItem swap which of
 * the two cities is at full scale, and Next and Back slide panels between x -10, 0 and 10.
 */
using UnityEngine;

public class LevelSelectionUI : MonoBehaviour {

	void Start () {	
		iTween.ScaleTo(GameObject.Find("_city2"),iTween.Hash("x",0f,"y",0f));
	}
	
	void Next(){
		iTween.MoveTo(GameObject.Find("2_LevelSelection"),iTween.Hash("x",-10));
		iTween.MoveTo(GameObject.Find("3_CarSelection"),iTween.Hash("x",0));
		MainMenuUI.ResetAnimatedButtons();
		MainMenuUI.AnimateButtons();
	}
	
	/// <summary>
	/// Back only snaps the store button up to its raised y and does not replay its drop, unlike
	/// Next.
	/// </summary>
	void Back(){
		iTween.MoveTo(GameObject.Find("1_MainMenu"),iTween.Hash("x",0));
		iTween.MoveTo(GameObject.Find("2_LevelSelection"),iTween.Hash("x",10));
		MainMenuUI.ResetAnimatedButtons();
	}
	
	void NextItem(){
		iTween.ScaleTo(GameObject.Find("_city1"),iTween.Hash("x",0f,"y",0f));
		iTween.ScaleTo(GameObject.Find("_city2"),iTween.Hash("x",1f,"y",1f));
	}
	
	void PreItem(){
		iTween.ScaleTo(GameObject.Find("_city2"),iTween.Hash("x",0f,"y",0f));
		iTween.ScaleTo(GameObject.Find("_city1"),iTween.Hash("x",1f,"y",1f));
	}
}
