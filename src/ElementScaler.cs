/*
 * Fits menu and background objects to the current screen shape by rewriting their local scale and,
 * for some named objects, their local x position. ScaleBgObjects stretches background objects
 * using the camera's orthographic size and the screen's width-to-height ratio. ScaleButtons
 * classifies the screen ratio through SetLocalXScale, which also records the 4:3 flag in
 * isFourByThree. It then sets each object's x scale, unless the object's name is in dontScale, and
 * passes every object to PositionButtons. Because the flag is written inside SetLocalXScale,
 * PositionButtons only sees the current ratio when it runs after that call, as it does in
 * ScaleButtons.
 */
using UnityEngine;
using System;
public class ElementScaler : MonoBehaviour 
{
	
	/// <summary>
	/// Written by SetLocalXScale on each ScaleButtons call. It is true only when the rounded screen
	/// ratio equals the rounded 4:3 ratio, so 16:10 or any other ratio counts as not 4:3 and gets
	/// the 16:9 positions.
	/// </summary>
	private bool isFourByThree;
 	/// <summary>
 	/// Unity's orthographicSize is half the visible height, so doubling it gives the full vertical
 	/// span in world units.
 	/// </summary>
 	private float orthographicSizeMultiplier = 2; 
	private float FourByThreeAspect = 4.0f/3.0f;
	private float SixteenByNineAspect	= 16.0f/9.0f;
	/// <summary>
	/// Names are matched case-insensitively in ScaleButtons. These objects keep their scale but are
	/// still passed to PositionButtons.
	/// </summary>
	private string[] dontScale = new string[] {
		"MenuSheep",
		"MenuWolfs",
		"MenuBar",
		"MenuAmmo",
		"MenuShaver",
		"btnBack",
		"WoolSeparator",
		"WoolTotal",
		"WoolSubtraction",
		"WoolGUIIcon",
		"btnExitPanel",
		"btnTips",
		"btnExitScore",
		"ScoreList",
		"btnTryAgain"
	};
	
	/// <summary>
	/// The final factors do not depend on orthographicSize: the vertical factor always equals the
	/// multiplier, and the horizontal factor is the multiplier times the screen width over the
	/// screen height.
	/// </summary>
	public void ScaleBgObjects (GameObject[] targetObjects, GameObject targetCamera)
	{
	
		// retrieves the vertical height and horizontal width for camera reference
		float vrtclCamRef = targetCamera.camera.orthographicSize*orthographicSizeMultiplier;
		// Converts the visible height into the visible width using the screen's pixel proportions.
		float hrztlCamRef = vrtclCamRef / Screen.height * Screen.width;
		//sets a fixed multiplier  at width 1.0                                                        
	        vrtclCamRef /= targetCamera.camera.orthographicSize;
		// Example: size 5 on a 1024x768 screen gives 10 and 13.33 before these divisions, then 2
		// and 2.67.
		hrztlCamRef /= targetCamera.camera.orthographicSize;

			foreach (GameObject go in targetObjects )
			{   
				float x = go.transform.localScale.x;
				float z = go.transform.localScale.z;
				// Multiplies the existing x and z scale, so calling this twice on the same objects
				// compounds the stretch. The y scale is set to 0.
				go.transform.localScale = new Vector3 ( hrztlCamRef * x,0, vrtclCamRef * z);
			} 
	}
	
	/// <summary>
	/// Only rewrites localPosition for the names it recognises, and only in the aspect case listed
	/// for each; any other object or case keeps its position. Every move replaces x alone with a
	/// fixed value, except btnExitPanel, which also gets a fixed y.
	/// </summary>
	private void PositionButtons(GameObject btn, bool FourByThree){
	
		// repositions the buttons depending on the aspect ratio
		float MainBtnsXposFourByThree_left = -9.014753f;
		float MainBtnsXposFourByThree_right = 9.294723f;
		float MainBtnsXposSixteenByNine_left = -12.31396f;
		float MainBtnsXposSixteenByNine_right = 12.52463f;
		float MainBtnsXposFourByThree_exit = 11.68237f;
		float MainBtnsYposFourByThree_exit = 10.02011f;
		
		//score screen variables
		float scoreExitBtn_FourByThree = 2354.979f;
		float scoreList_FourByThree = 2337.3f;

		//tips btn
		float tipsBtn_FourByThree = 8.964355f;
		
		//gameover x's
		float pauseBtn_gameOverMainSixteenByNine = 2548.109f;
		float pauseBtn_gameOverRestartSixteenByNine = 2526.937f;
		
		//backbutton in shop
		float shopBackBtn_SixteenByNine = 3.529434f;
		
		//menubuttons
		float menuBar_SixteenByNine = -25.86295f;
		float menuStoreSheep_SixteenByNine = -25.83955f;
		float menuStoreWolfs_SixteenByNine = -25.85995f;
		float menuStoreAmmo_SixteenByNine = -25.65863f;
		float menuStoreShaver_SixteenByNine = -25.65863f;
		float woolTotal_SixteenByNine = -25.94722f;
		float woolSep_SixteenByNine = -26.409f;
		float woolSub_SixteenByNine = -26.20561f;
		float woolGUI_SixteenByNine = -27.18565f;
		
		//btnTryagain
		float tryAgainBtn_FourByThree = 8.948425f;
		
		Vector3 posn = new Vector3();
		
		// y and z start from the current position so each branch below changes only x.
		posn.y = btn.transform.localPosition.y;		// set to original position
		posn.z = btn.transform.localPosition.z;		// ditto
		
		if (FourByThree){
		
			
				if (btn.name == "btnTryAgain"){
					posn.x = tryAgainBtn_FourByThree;
					btn.transform.localPosition = posn;
				}
			
		}else{
		
				if (btn.name == "btnMainGO") {
					posn.x = pauseBtn_gameOverMainSixteenByNine;
					btn.transform.localPosition = posn;
				}
				if (btn.name == "btnRestartGO") {
					posn.x = pauseBtn_gameOverRestartSixteenByNine;
					btn.transform.localPosition = posn;
				}
		}
	
		// btnScores and btnHelp are the only names moved in both cases, placed to the right and
		// left.
		if (btn.name == "btnScores"){	
					if (FourByThree){
						posn.x = MainBtnsXposFourByThree_right; 
					}else{
						posn.x = MainBtnsXposSixteenByNine_right;
					}
					//sets the x position of the button
					btn.transform.localPosition = posn;
				
		}
		
		if (btn.name == "btnHelp"){
					if (FourByThree){
						posn.x = MainBtnsXposFourByThree_left; 
					}else{
						posn.x = MainBtnsXposSixteenByNine_left;
					}
					//sets the x position of the button
					btn.transform.localPosition = posn;
				
		}
		
		if (btn.name == "btnTips"){
			if (FourByThree){
				posn.x = tipsBtn_FourByThree;
				btn.transform.localPosition = posn;
			}
		}
		
		// This is the only branch that also overrides y.
		if (btn.name == "btnExitPanel"){
			if (FourByThree){
				posn.x = MainBtnsXposFourByThree_exit;
				posn.y = MainBtnsYposFourByThree_exit;
				btn.transform.localPosition = posn;
			}
		}
		if (btn.name == "btnExitScore"){
			if (FourByThree){
				posn.x = scoreExitBtn_FourByThree;
				btn.transform.localPosition = posn;
			}
		}
		if (btn.name == "ScoreList"){
			if (FourByThree){
				posn.x = scoreList_FourByThree;
				btn.transform.localPosition = posn;
			}
		}
		//shop buttons
		if (btn.name == "MenuSheep"){
			// The store and wool items below move only when the screen is not 4:3.
			if(!FourByThree){
				posn.x = menuStoreSheep_SixteenByNine;
				btn.transform.localPosition = posn;
			}
		}
		if (btn.name == "MenuWolfs"){
			if(!FourByThree){
				posn.x = menuStoreWolfs_SixteenByNine;
				btn.transform.localPosition = posn;
			}
		}
		if (btn.name == "MenuAmmo"){
			if(!FourByThree){
				posn.x = menuStoreAmmo_SixteenByNine;
				btn.transform.localPosition = posn;
			}
		}
		if (btn.name == "MenuShaver"){
			if(!FourByThree){
				posn.x = menuStoreShaver_SixteenByNine;
				btn.transform.localPosition = posn;
			}
		}
		if (btn.name == "MenuBar"){
			if(!FourByThree){
				posn.x = menuBar_SixteenByNine;
				btn.transform.localPosition = posn;
			}
		}
		if (btn.name == "btnBack"){
			if(!FourByThree){
				posn.x = shopBackBtn_SixteenByNine;
				btn.transform.localPosition = posn;
			}
		}
		if (btn.name == "WoolSeparator"){
			if(!FourByThree){
				posn.x = woolSep_SixteenByNine;
				btn.transform.localPosition = posn;
			}
		}
		if (btn.name == "WoolSubtraction"){
			if(!FourByThree){
				posn.x = woolSub_SixteenByNine;
				btn.transform.localPosition = posn;
			}
		}
		if (btn.name == "WoolTotal"){
			if(!FourByThree){
				posn.x = woolTotal_SixteenByNine;
				btn.transform.localPosition = posn;
			}
		}
		if (btn.name == "WoolGUIIcon"){
			if(!FourByThree){
				posn.x = woolGUI_SixteenByNine;
				btn.transform.localPosition = posn;
			}
		}
	}//END
	
	//Scale Buttons to fit 4:3 & 16:9 as parent object is 4:3
	public void ScaleButtons(GameObject[] targetObjects, GameObject targetCamera)
	{
		// Screen.width and Screen.height are ints widened to float by the parameters, so the
		// division keeps its fraction.
		float aspectRatio = CalculateAspectRt(Screen.width,Screen.height);
		
		
		// Must run before the loop: besides returning the x scale, it sets isFourByThree, which
		// PositionButtons reads.
		float setNewXWidth = SetLocalXScale( aspectRatio );

		foreach (GameObject go in targetObjects)
		{ 
			bool canScale = true;
			
			// Upper-casing both sides makes the match case-insensitive; break stops at the first
			// hit.
			foreach (string u in dontScale){
				if (go.name.ToUpper() == u.ToUpper()){
					canScale = false;
					break;
				}
			}
			if (canScale){
				// stores the vertical height for later use
				float z = go.transform.localScale.z;
				// Sets x to the absolute factor rather than multiplying the current x, so repeated
				// calls give the same result. y becomes 0 and z is kept.
				go.transform.localScale = new Vector3 (setNewXWidth, 0, z);
			}
			
			//Position the buttons for 4:3 and 16:9 aspect ratios
			PositionButtons (go, isFourByThree);
		}	
	}//END
	
	/// <summary>
	/// Compares both ratios rounded to two decimals. Example: 1024x768 gives 1.3333, rounded to
	/// 1.33, which matches 4:3 and returns 0.9. 1920x1080 gives 1.7778, rounded to 1.78, which
	/// returns 1.15. 1280x800 gives 1.6 and returns 1.0. The flag is cleared first so an earlier
	/// true never carries over.
	/// </summary>
	private float SetLocalXScale (float aspectR)
	{
		isFourByThree = false;
		if (System.Math.Round(aspectR, 2) == System.Math.Round(FourByThreeAspect, 2)){
			isFourByThree = true;
			return 0.9f;
		}else if (System.Math.Round(aspectR, 2) == System.Math.Round(SixteenByNineAspect, 2)){
			return 1.15f;
		}else{
			return 1.0f;
		}
	}
	
	/// <summary>
	/// A zero height yields infinity or NaN under float division, which matches neither ratio and
	/// so falls through to the 1.0 scale.
	/// </summary>
	private float CalculateAspectRt (float width, float height)
	{
		return width / height;
		
	}
}
