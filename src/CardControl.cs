using UnityEngine;

/// <summary>
/// Sits on the card prefab: the card shows its back until SceneManager turns it over
/// (bl_CardActive), then the face that the roll put in tr_CardForward.
/// </summary>
public class CardControl : MonoBehaviour {
	
	public bool bl_CardActive;
	public Texture tr_CardForward;
	
	// The roll sets tr_CardForward after bl_CardActive, so the face goes on in the card's own frame.
	void Update () {
		
		if (bl_CardActive == true){
			renderer.material.mainTexture = tr_CardForward;
		}
	}
}
