/*
 * Runs the upgrades panel for four car stats. Each stat has five level values and a parallel cost
 * list. Start finds the highest level at or below each saved value and shows its "n of 5" label
 * and next price. Each upgrade handler finds the level that exactly equals the saved value, then
 * either takes the next price from the saved score and raises the stat by one level, or shakes the
 * no-money dialog. Both dialogs start at zero scale, and iTween oncomplete callbacks shrink them
 * back after they appear.
 */
using UnityEngine;
using System.Collections.Generic;

public class UpgradesUI : MonoBehaviour {
	
	/// <summary>
	/// Public static, so other classes can read the level values without an instance. Each pair
	/// works by index: at level i the next upgrade costs steeringCost[i + 1]. For example, steering
	/// 24 (i = 1) upgrades to 28 for 3000.
	/// </summary>
	static public List<float> steering = new List<float>(){20f,24f,28f,31f,33f};
	List<int> steeringCost = new List<int>(){1000,2000,3000,4000,5000,0}; // Last one is not counted
	
	static public List<float> engine = new List<float>(){60f,65f,70f,75f,80f};
	List<int> engineCost = new List<int>(){1000,2000,3000,4000,5000,0}; // Last one is not counted
	
	static public List<float> fuel = new List<float>(){90f,120f,180f,240f,300f};
	List<int> fuelCost = new List<int>(){800,1500,2200,3000,5000,0}; // Last one is not counted
	
	static public List<float> brake = new List<float>(){40f,80f,120f,140f,170f};
	List<int> brakeCost = new List<int>(){1000,2000,3000,4000,5000,0}; // Last one is not counted
	
	/// <summary>
	/// Cached in Start so each purchase can refresh the shown score.
	/// </summary>
	tk2dTextMesh score;
	
	// Use this for initialization
	void Start () {
		
		// Setup state of upgrades
		for (int i=0; i<steering.Count; i++)
		{
			// Every level at or below the saved value matches, so the last match wins. For
			// example, Engine 70 matches i = 0, 1 and 2 and shows "3 of 5" with a price of 4000.
			// If the saved value is below every level, the labels are left as they are.
			if(steering[i] <= Preferences.Instance.Steering){
				GameObject.Find("_steering").GetComponent<tk2dTextMesh>().text = (i + 1) + " of 5";
				GameObject.Find("_steeringCost").GetComponent<tk2dTextMesh>().text = steeringCost[i + 1]+ "";
			}
		}
		for (int i=0; i<engine.Count; i++)
		{			
			if(engine[i] <= Preferences.Instance.Engine){
				GameObject.Find("_engine").GetComponent<tk2dTextMesh>().text = (i+1) + " of 5";
				GameObject.Find("_engineCost").GetComponent<tk2dTextMesh>().text = engineCost[i + 1]+ "";
			}
		}
		for (int i=0; i<fuel.Count; i++)
		{
			if(fuel[i] <= Preferences.Instance.Fuel){
				GameObject.Find("_fuel").GetComponent<tk2dTextMesh>().text = (i+1) + " of 5";
				GameObject.Find("_fuelCost").GetComponent<tk2dTextMesh>().text = fuelCost[i + 1]+ "";
			}
		}
		for (int i=0; i<brake.Count; i++)
		{
			if(brake[i] <= Preferences.Instance.Brake){
				GameObject.Find("_brake").GetComponent<tk2dTextMesh>().text = (i+1) + " of 5";
				GameObject.Find("_brakeCost").GetComponent<tk2dTextMesh>().text = brakeCost[i + 1]+ "";
			}
		}
		// The shared _score label is looked up once here and reused after every purchase.
		score = GameObject.Find("_score").GetComponent<tk2dTextMesh>();
		
		// Both dialogs start hidden at zero scale and are scaled up only when a purchase succeeds
		// or fails.
		GameObject.Find("_dialNoMoney").transform.localScale = new Vector3(0,0,0);
		GameObject.Find("_dialWelldone").transform.localScale = new Vector3(0,0,0);
		
	}
	
	/// <summary>
	/// Straightforward upgrade function and so all next follwing too
	/// </summary>
	void Steering(){		
		// needToProcess stops the loop after a purchase. Otherwise the next index would match the
		// value just saved and upgrade a second time in the same click.
		bool needToProcess = true;
		bool reachMaxStatus = false;
		
		// At the top level, steering[i + 1] would be past the end of the five-entry list, so
		// upgrading is switched off altogether.
		if(Preferences.Instance.Steering == steering[steering.Count-1]){ // Reach max status						
			reachMaxStatus = true;
		}
		
		for (int i=0; i<steering.Count; i++)
		{
			// Matching uses exact float equality, so a saved value that is not one of the listed
			// levels matches nothing and the click does nothing.
			if(steering[i] == Preferences.Instance.Steering && needToProcess && !reachMaxStatus){				
				// The score must cover the next level's price. For example, at 28 (i = 2) with
				// score 3500 against a cost of 4000, the no-money path runs.
				if(Preferences.Instance.Score >= steeringCost[i + 1]){
					Preferences.Instance.Steering = steering[i+1];
					GameObject.Find("_steering").GetComponent<tk2dTextMesh>().text = (i+2) + " of 5";
					// The price shown is for the level after the new one. Reaching the top level
					// (i = 3) reads the final cost entry.
					GameObject.Find("_steeringCost").GetComponent<tk2dTextMesh>().text = steeringCost[i + 2]+ "";
					Preferences.Instance.Score -= steeringCost[i + 1];	
					Debug.Log("Upgraded successfuly");
					score.text = Preferences.Instance.Score +"";					
					// The oncomplete callback calls completeDialWelldone on this object, which
					// scales the dialog back to zero once it has grown.
					iTween.ScaleTo(GameObject.Find("_dialWelldone"),iTween.Hash("x", 1f, "y", 1f, "oncomplete", "completeDialWelldone", "oncompletetarget", gameObject));
					needToProcess = false;
				}else{
					// The scale is set to 1 first, because the dialog sits at zero scale and the
					// shake would otherwise not be seen. completeDialMoney then shrinks it again.
					GameObject.Find("_dialNoMoney").transform.localScale = new Vector3(1,1,1);
					iTween.ShakeScale(GameObject.Find("_dialNoMoney"),iTween.Hash("x",0.1f,"y",0.1f,"oncomplete", "completeDialMoney", "oncompletetarget", gameObject));
				}			

				// The log runs on both paths, so after a purchase it shows the reduced score next
				// to the price just paid.
				Debug.Log("Score= " + Preferences.Instance.Score + "  Cost " + steeringCost[i+1]);

			}
		}		
	}
	
	void completeDialMoney()
	{
		iTween.ScaleTo(GameObject.Find("_dialNoMoney"),iTween.Hash("x",0f,"y",0f));
	}
	/// <summary>
	/// Used only as the iTween oncomplete target of a successful upgrade.
	/// </summary>
	void completeDialWelldone()
	{
		iTween.ScaleTo(GameObject.Find("_dialWelldone"),iTween.Hash("x",0f,"y",0f));
	}
	
	/// <summary>
	/// Same flow as Steering on the engine lists. For example, Engine 60 (i = 0) costs 2000 and
	/// becomes 65, shown as "2 of 5".
	/// </summary>
	void Engine(){
		
		bool needToProcess = true;
		bool reachMaxStatus = false;
		
		if(Preferences.Instance.Engine == engine[engine.Count-1]){ // Reach max status						
			reachMaxStatus = true;
		}
		
		for (int i=0; i<engine.Count; i++)
		{
			// As with steering, only an exact match with a listed level can be upgraded.
			if(engine[i] == Preferences.Instance.Engine && needToProcess && !reachMaxStatus){				
				if(Preferences.Instance.Score >= engineCost[i + 1]){
					Preferences.Instance.Engine = engine[i+1];
					GameObject.Find("_engine").GetComponent<tk2dTextMesh>().text = (i+2) + " of 5";
					GameObject.Find("_engineCost").GetComponent<tk2dTextMesh>().text = engineCost[i + 2]+ "";
					Preferences.Instance.Score -= engineCost[i + 1];	
					Debug.Log("Upgraded successfuly");
					score.text = Preferences.Instance.Score +"";
					iTween.ScaleTo(GameObject.Find("_dialWelldone"),iTween.Hash("x", 1f, "y", 1f, "oncomplete", "completeDialWelldone", "oncompletetarget", gameObject));
					needToProcess = false;
				}else{
					GameObject.Find("_dialNoMoney").transform.localScale = new Vector3(1,1,1);
					iTween.ShakeScale(GameObject.Find("_dialNoMoney"),iTween.Hash("x",0.1f,"y",0.1f,"oncomplete", "completeDialMoney", "oncompletetarget", gameObject));
				}			
				
				Debug.Log("Score= " + Preferences.Instance.Score + "  Cost " + engineCost[i+1]);		
			}
		}		
	}
	
	/// <summary>
	/// Same flow as Steering on the fuel lists. For example, fuel 180 (i = 2) costs 3000 and
	/// becomes 240, with the next price shown as 5000.
	/// </summary>
	void Fuel(){
		
		bool needToProcess = true;
		bool reachMaxStatus = false;
		
		if(Preferences.Instance.Fuel == fuel[fuel.Count-1]){ // Reach max status						
			reachMaxStatus = true;
		}
		
		for (int i=0; i<fuel.Count; i++)
		{
			// Fuel levels grow by 30 to 60 per step, but the match is still exact.
			if(fuel[i] == Preferences.Instance.Fuel && needToProcess && !reachMaxStatus){				
				if(Preferences.Instance.Score >= fuelCost[i + 1]){
					Preferences.Instance.Fuel = fuel[i+1];
					GameObject.Find("_fuel").GetComponent<tk2dTextMesh>().text = (i+2) + " of 5";
					GameObject.Find("_fuelCost").GetComponent<tk2dTextMesh>().text = fuelCost[i + 2]+ "";
					Preferences.Instance.Score -= fuelCost[i + 1];	
					Debug.Log("Upgraded successfuly");
					score.text = Preferences.Instance.Score +"";					
					iTween.ScaleTo(GameObject.Find("_dialWelldone"),iTween.Hash("x", 1f, "y", 1f, "oncomplete", "completeDialWelldone", "oncompletetarget", gameObject));
					needToProcess = false;
				}else{
					GameObject.Find("_dialNoMoney").transform.localScale = new Vector3(1,1,1);
					iTween.ShakeScale(GameObject.Find("_dialNoMoney"),iTween.Hash("x",0.1f,"y",0.1f,"oncomplete", "completeDialMoney", "oncompletetarget", gameObject));
				}			
				
				Debug.Log("Score= " + Preferences.Instance.Score + "  Cost " + fuelCost[i+1]);		
			}
		}		
	}
	
	/// <summary>
	/// Same flow as Steering on the brake lists. For example, brake 140 (i = 3) costs 5000 and
	/// becomes 170, shown as "5 of 5", which then turns off further brake upgrades.
	/// </summary>
	void Brake(){
		
		bool needToProcess = true;
		bool reachMaxStatus = false;
		
		if(Preferences.Instance.Brake == brake[brake.Count-1]){ // Reach max status						
			reachMaxStatus = true;
		}
		
		for (int i=0; i<brake.Count; i++)
		{
			// As with steering, only an exact match with a listed level can be upgraded.
			if(brake[i] == Preferences.Instance.Brake && needToProcess && !reachMaxStatus){				
				if(Preferences.Instance.Score >= brakeCost[i + 1]){
					Preferences.Instance.Brake = brake[i+1];
					GameObject.Find("_brake").GetComponent<tk2dTextMesh>().text = (i+2) + " of 5";
					GameObject.Find("_brakeCost").GetComponent<tk2dTextMesh>().text = brakeCost[i + 2]+ "";
					Preferences.Instance.Score -= brakeCost[i + 1];	
					Debug.Log("Upgraded successfuly");
					score.text = Preferences.Instance.Score +"";					
					iTween.ScaleTo(GameObject.Find("_dialWelldone"),iTween.Hash("x", 1f, "y", 1f, "oncomplete", "completeDialWelldone", "oncompletetarget", gameObject));
					needToProcess = false;
				}else{
					GameObject.Find("_dialNoMoney").transform.localScale = new Vector3(1,1,1);
					iTween.ShakeScale(GameObject.Find("_dialNoMoney"),iTween.Hash("x",0.1f,"y",0.1f,"oncomplete", "completeDialMoney", "oncompletetarget", gameObject));
				}			
				
				Debug.Log("Score= " + Preferences.Instance.Score + "  Cost " + brakeCost[i+1]);		
			}
		}		
	}
	
	/// <summary>
	/// The scene change to LoadingScreen starts straight after the tweens begin.
	/// </summary>
	void Next(){
		iTween.MoveTo(GameObject.Find("_Upgrades"),iTween.Hash("x",-10));
		iTween.MoveTo(GameObject.Find("_Loading"),iTween.Hash("x",0));
		Application.LoadLevel("LoadingScreen");
	}
	
	/// <summary>
	/// Returning to car selection replays the store button drop, like the other panels' Next and
	/// Back.
	/// </summary>
	void Back(){
		iTween.MoveTo(GameObject.Find("_Upgrades"),iTween.Hash("x",10));
		iTween.MoveTo(GameObject.Find("3_CarSelection"),iTween.Hash("x",0));
		MainMenuUI.ResetAnimatedButtons();
		MainMenuUI.AnimateButtons();
	}
}
