/*
 * Advances the story whenever this object is active: each frame it reads StoryControl.sceneNum and
 * loads the level that follows it. Story scenes 1 to 19 load scene_2 to scene_20, 101 to 109 load
 * dragQuiz_2 to dragQuiz_10, 201 to 209 load blank_2 to blank_10, and 210 loads quizScorePage. For
 * 20 it deactivates its own object instead of loading anything.
 */
using UnityEngine;

public class nextScene : MonoBehaviour {
	void  Update (){	
		
		// Each check maps N to scene_(N+1), so 7 loads scene_8. Values not listed fall through
		// every check and nothing loads.
		if(StoryControl.sceneNum == 1) Application.LoadLevel("scene_2");
		if(StoryControl.sceneNum == 2 ) Application.LoadLevel("scene_3"); 	
		if(StoryControl.sceneNum == 3 ) Application.LoadLevel("scene_4"); 
		if(StoryControl.sceneNum == 4 ) Application.LoadLevel("scene_5"); 
		if(StoryControl.sceneNum == 5 ) Application.LoadLevel("scene_6"); 
		if(StoryControl.sceneNum == 6 ) Application.LoadLevel("scene_7"); 
		if(StoryControl.sceneNum == 7 ) Application.LoadLevel("scene_8"); 
		if(StoryControl.sceneNum == 8 ) Application.LoadLevel("scene_9"); 
		if(StoryControl.sceneNum == 9 ) Application.LoadLevel("scene_10"); 
		if(StoryControl.sceneNum == 10 ) Application.LoadLevel("scene_11"); 
		if(StoryControl.sceneNum == 11 ) Application.LoadLevel("scene_12"); 	
		if(StoryControl.sceneNum == 12 ) Application.LoadLevel("scene_13"); 
		if(StoryControl.sceneNum == 13 ) Application.LoadLevel("scene_14"); 
		if(StoryControl.sceneNum == 14 ) Application.LoadLevel("scene_15"); 
		if(StoryControl.sceneNum == 15 ) Application.LoadLevel("scene_16"); 
		if(StoryControl.sceneNum == 16 ) Application.LoadLevel("scene_17"); 
		if(StoryControl.sceneNum == 17 ) Application.LoadLevel("scene_18"); 
		if(StoryControl.sceneNum == 18 ) Application.LoadLevel("scene_19"); 
		if(StoryControl.sceneNum == 19 ) Application.LoadLevel("scene_20"); 
		// Deactivating the object stops further Update calls, so this branch runs once.
		if(StoryControl.sceneNum == 20 ) transform.gameObject.active = false;

		// Offset by 100: sceneNum minus 99 gives the page, so 101 loads dragQuiz_2.
		if(StoryControl.sceneNum == 101) Application.LoadLevel("dragQuiz_2"); 
		if(StoryControl.sceneNum == 102) Application.LoadLevel("dragQuiz_3"); 
		if(StoryControl.sceneNum == 103) Application.LoadLevel("dragQuiz_4"); 
		if(StoryControl.sceneNum == 104) Application.LoadLevel("dragQuiz_5"); 
		if(StoryControl.sceneNum == 105) Application.LoadLevel("dragQuiz_6"); 
		if(StoryControl.sceneNum == 106) Application.LoadLevel("dragQuiz_7"); 
		if(StoryControl.sceneNum == 107) Application.LoadLevel("dragQuiz_8"); 
		if(StoryControl.sceneNum == 108) Application.LoadLevel("dragQuiz_9"); 
		if(StoryControl.sceneNum == 109) Application.LoadLevel("dragQuiz_10"); 
		
		// Offset by 200, so 205 loads blank_6.
		if(StoryControl.sceneNum == 201) Application.LoadLevel("blank_2"); 
		if(StoryControl.sceneNum == 202) Application.LoadLevel("blank_3"); 
		if(StoryControl.sceneNum == 203) Application.LoadLevel("blank_4"); 
		if(StoryControl.sceneNum == 204) Application.LoadLevel("blank_5"); 
		if(StoryControl.sceneNum == 205) Application.LoadLevel("blank_6"); 
		if(StoryControl.sceneNum == 206) Application.LoadLevel("blank_7"); 
		if(StoryControl.sceneNum == 207) Application.LoadLevel("blank_8"); 
		if(StoryControl.sceneNum == 208) Application.LoadLevel("blank_9"); 
		if(StoryControl.sceneNum == 209) Application.LoadLevel("blank_10");
		
		// After blank page 10, 210 goes to the score page.
		if(StoryControl.sceneNum == 210) Application.LoadLevel("quizScorePage");
	}
}
