/*
 * Sets this object's sprite in Awake from RootInit.LANGUAGE. Korean uses m_SpriteName as it is,
 * while any other language swaps certain names for alternate sprite names.
 */
using UnityEngine;

public class ug_image_global : MonoBehaviour {

	public string m_SpriteName;

	void Awake() {
		
		if (RootInit.LANGUAGE == "Korean") {
			
			GetComponent<UISprite>().spriteName = m_SpriteName;
		} else {
			
			// For non-Korean languages, a name not listed here leaves the sprite unchanged. The
			// title uses an _en suffix, while the story images use _eng.
			if(m_SpriteName == "story_1")
				GetComponent<UISprite>().spriteName = "story_1_eng";
			else if(m_SpriteName == "story_2")
				GetComponent<UISprite>().spriteName = "story_2_eng";
			else if(m_SpriteName == "story_3")
				GetComponent<UISprite>().spriteName = "story_3_eng";
			else if(m_SpriteName == "story_4")
				GetComponent<UISprite>().spriteName = "story_4_eng";
			else if(m_SpriteName == "story_7")
				GetComponent<UISprite>().spriteName = "story_7_eng";
			else if(m_SpriteName == "story_8")
				GetComponent<UISprite>().spriteName = "story_8_eng";
			else if(m_SpriteName == "story_9")
				GetComponent<UISprite>().spriteName = "story_9_eng";
			else if(m_SpriteName == "title_0")
				GetComponent<UISprite>().spriteName = "title_0_en";
		}
	}
}
