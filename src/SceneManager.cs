/*
 * Runs a card-pack opening screen as a small state machine held in by_NowProcessLevel: 0 idle, 1
 * pack placed, 2 opening, 3 cards shown, 4 shop, 5 shop confirmation. Each frame, Update refreshes
 * the UI from the counters, advances the opening timer, and raycasts under the mouse to record
 * which tagged object is hovered. Only after that does it handle clicks and the PutPack button, so
 * those handlers act on the hover code and hit from the same frame. Opening a pack spawns five
 * card objects, and clicking each one rolls a rarity that adds to the card and powder totals and
 * picks the card's face texture. All audio goes through Sound_ControlManager by clip index.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour {

	/// <summary>
	/// Holds the last raycast hit from MouseNowMoveTarget. The card case of MouseClickLeft reads
	/// its collider, so it relies on the raycast running earlier in the same Update. A ray that
	/// hits nothing leaves the previous hit stored here.
	/// </summary>
	private RaycastHit rh_RayHit;
	/// <summary>
	/// Set when a pack starts opening; TimerProcess runs only while this is true.
	/// </summary>
	private bool bl_ControlTimerActive;
	/// <summary>
	/// Counts seconds for TimerProcess. It is zeroed when an opening starts and again when the
	/// timer fires.
	/// </summary>
	private float fl_ControlTimer;
	
	/// <summary>
	/// Holds the current screen state. AlwaysObjectSetting, MouseNowMoveTarget and the input
	/// handlers all branch on it.
	/// </summary>
	private byte by_NowProcessLevel;
	/// <summary>
	/// Holds the code of the tagged object last hovered: 0 background, 1 shop button, 2 pack, 3
	/// desk, 4 card, 5 card confirm, 6 to 13 shop controls. It changes only when the ray hits one
	/// of these tags, so it can keep an older value, and MouseClickLeft switches on it.
	/// </summary>
	private byte by_NowMouseTargetMove;
	/// <summary>
	/// Holds the selected shop offer, 0 to 4. It sets the pack amount in the buy case and the shop
	/// texture at index by_BuyPackChoose+5, so offers 0 to 4 show textures 5 to 9.
	/// </summary>
	private byte by_BuyPackChoose;
	/// <summary>
	/// Counts cards still face down. It is set to 5 when the cards spawn and is decremented before
	/// the lucky comparison.
	/// </summary>
	private byte by_NowCloseCard;
	
	/// <summary>
	/// Set to 0 to 3 for each opening, since int Random.Range excludes its upper bound. The click
	/// that brings by_NowCloseCard down to this value uses the lucky table. The first click always
	/// leaves 4, so the first card revealed is never lucky. Example: a value of 2 makes the third
	/// card lucky (5→4→3→2).
	/// </summary>
	public int it_LuckyNumber;
	private int it_NowPackCount;
	private int it_NowPackOpened;
	private int it_NowMagicPowder;
	
	private int it_NowCardBasic;
	private int it_NowCardRare;
	private int it_NowCardEpic;
	private int it_NowCardLegendary;
	
	public GameObject go_MainCamera;
	private CameraShake sr_CameraShake;
	
	public GameObject go_SoundControlManager;
	private Sound_ControlManager sr_SoundControlManager;
	
	public System.Collections.Generic.List<GameObject> LSgo_UIPositionObject = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> LSgo_UIGameObject = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GUIText> LStx_UICountText = new System.Collections.Generic.List<GUIText>();
	public System.Collections.Generic.List<Texture> LStr_UIChangeTexture = new System.Collections.Generic.List<Texture>();
	public System.Collections.Generic.List<GameObject> LSgo_UIEffectObject = new System.Collections.Generic.List<GameObject>();
	
	public System.Collections.Generic.List<Texture> LStr_CardNormalBasic = new System.Collections.Generic.List<Texture>();
	public System.Collections.Generic.List<Texture> LStr_CardNormalRare = new System.Collections.Generic.List<Texture>();
	public System.Collections.Generic.List<Texture> LStr_CardNormalEpic = new System.Collections.Generic.List<Texture>();
	public System.Collections.Generic.List<Texture> LStr_CardNormalLegendary = new System.Collections.Generic.List<Texture>();
	
	public System.Collections.Generic.List<Texture> LStr_CardGoldBasic = new System.Collections.Generic.List<Texture>();
	public System.Collections.Generic.List<Texture> LStr_CardGoldRare = new System.Collections.Generic.List<Texture>();
	public System.Collections.Generic.List<Texture> LStr_CardGoldEpic = new System.Collections.Generic.List<Texture>();
	public System.Collections.Generic.List<Texture> LStr_CardGoldLegendary = new System.Collections.Generic.List<Texture>();
	
	/// <summary>
	/// Holds the five spawned cards so the confirm click can destroy them. Its length sets how many
	/// cards spawn, so UI positions 1 through Length must exist.
	/// </summary>
	public GameObject[] ARgo_CardTempObject = new GameObject[5];
	
	/// <summary>
	/// Sound_ControlManager creates its AudioSources in Awake, which Unity runs before any Start in
	/// the loaded scene. That is why music 0 can be started here.
	/// </summary>
	void Start () {
		
		LSgo_UIGameObject [4].active = false;
		LSgo_UIGameObject [2].active = false;
	
		sr_CameraShake = go_MainCamera.GetComponent <CameraShake>();
		sr_SoundControlManager = go_SoundControlManager.GetComponent <Sound_ControlManager>();
		
		sr_SoundControlManager.Control_PlayMusic(0,true);
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Resets the shop button texture every frame before the hover check. This way the
		// highlight texture set in MouseNowMoveTarget lasts only while the cursor stays on the
		// button.
		LSgo_UIGameObject[0].renderer.material.mainTexture = LStr_UIChangeTexture[0];
		
		AlwaysObjectSetting();
		
		if (bl_ControlTimerActive == true){
			TimerProcess();
		}
		
		
		// Must run before the click handlers so they see this frame's hover code.
		MouseNowMoveTarget();
		
		if (Input.GetMouseButtonDown(0)){
			MouseClickLeft();
		}
		
		if (Input.GetMouseButtonDown(1)){
			MouseClickRight();
		}
		
		if (Input.GetButtonDown("PutPack")){
			SpaceButton();
		}
		
	}
	
	private void AlwaysObjectSetting(){
		
		// The pack object is shown only while packs remain.
		if (it_NowPackCount == 0){LSgo_UIGameObject[1].active = false;}
		else { LSgo_UIGameObject[1].active = true; }
		
		if (by_NowProcessLevel == 0){
			LSgo_UIGameObject[3].renderer.material.mainTexture = LStr_UIChangeTexture[2];
			LSgo_UIGameObject[4].active = false;
		}
		// Object 2 is visible only in level 1. Object 4 is visible in levels 1 and 2 and hidden in
		// level 0.
		if (by_NowProcessLevel == 1){
			LSgo_UIGameObject[2].active = true;
			LSgo_UIGameObject[4].active = true;
			LSgo_UIGameObject[3].renderer.material.mainTexture = LStr_UIChangeTexture[3];
		}else{LSgo_UIGameObject[2].active = false;}
		if (by_NowProcessLevel == 2){
			LSgo_UIGameObject[4].active = true;
			LSgo_UIGameObject[3].renderer.material.mainTexture = LStr_UIChangeTexture[4];
		}
		// Levels 4 and 5 move object 8 to position 7 and show the chosen offer; every other level
		// parks it at position 6. Object 9 is active only in level 5.
		if ( (by_NowProcessLevel == 4) | (by_NowProcessLevel == 5))
		{
			LSgo_UIGameObject[8].transform.position = LSgo_UIPositionObject[7].transform.position;
			LSgo_UIGameObject[8].renderer.material.mainTexture = LStr_UIChangeTexture[by_BuyPackChoose+5];
			if (by_NowProcessLevel == 5){LSgo_UIGameObject[9].active = true;}
			else{LSgo_UIGameObject[9].active = false;}
			
		}else{LSgo_UIGameObject[8].transform.position = LSgo_UIPositionObject[6].transform.position;}
		
		// All counters are rewritten every frame, so changing a field is enough to update its
		// text.
		LStx_UICountText[0].text = "x " + it_NowPackCount;
		LStx_UICountText[1].text = System.Convert.ToString (it_NowPackOpened);
		LStx_UICountText[2].text = System.Convert.ToString (it_NowMagicPowder);
		LStx_UICountText[3].text = System.Convert.ToString (it_NowCardBasic);
		LStx_UICountText[4].text = System.Convert.ToString (it_NowCardRare);
		LStx_UICountText[5].text = System.Convert.ToString (it_NowCardEpic);
		LStx_UICountText[6].text = System.Convert.ToString (it_NowCardLegendary);
		
		
	}
	
	private void TimerProcess(){
		
		// Adds real seconds. The timer keeps counting after it fires, but it only acts in level 2
		// and is reset when the next opening starts.
		fl_ControlTimer = fl_ControlTimer + (1f * Time.deltaTime);
		
		// After 0.9 s in level 2, the state moves to 3 with five cards face down. The camera
		// shakes and the pack UI is swapped for the reveal UI.
		if ((by_NowProcessLevel == 2) && (fl_ControlTimer >= 0.9f)){
			
			fl_ControlTimer = 0.0f;
			it_NowPackOpened++;
			by_NowProcessLevel = 3;
			by_NowCloseCard = 5;
			sr_CameraShake.by_CameraShakeActive = 1;
			LStx_UICountText[0].gameObject.active = false;
			LSgo_UIGameObject[4].active = false;
			LSgo_UIGameObject[5].active = true;
			LSgo_UIGameObject[3].renderer.material.mainTexture = LStr_UIChangeTexture[2];
			
			// Spawns a copy of UI object 7 at each of position objects 1 to 5, using that
			// position's rotation.
			for (int CardCount = 0; CardCount < ARgo_CardTempObject.Length; CardCount++){
				ARgo_CardTempObject[CardCount] = Instantiate(LSgo_UIGameObject[7],new Vector3(LSgo_UIPositionObject[CardCount+1].transform.position.x,LSgo_UIPositionObject[CardCount+1].transform.position.y,LSgo_UIPositionObject[CardCount+1].gameObject.transform.position.z), LSgo_UIPositionObject[CardCount+1].transform.rotation) as GameObject;
			}
		}
		
	}
	
	private void MouseNowMoveTarget(){
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Only colliders within 300 units count. If nothing is hit, the hover code keeps its last
		// value.
		if (Physics.Raycast (ray.origin,ray.direction,out rh_RayHit,300)){
				
			if (rh_RayHit.collider.gameObject.tag == "Background") { by_NowMouseTargetMove = 0; }
			
			// Level 0 tracks only the shop button and the pack; every other level can target the
			// desk.
			if (by_NowProcessLevel == 0){
				if (rh_RayHit.collider.gameObject.tag == "ShopButton") { 
				
					// Plays the hover sound only on entering the button, not on every frame it
					// stays hovered.
					if (by_NowMouseTargetMove != 1){ 
						sr_SoundControlManager.Control_PlaySound(0);
					}
					by_NowMouseTargetMove = 1;
					
					LSgo_UIGameObject[0].renderer.material.mainTexture = LStr_UIChangeTexture[1];
				}
				if (rh_RayHit.collider.gameObject.tag == "CardPack_Normal") { by_NowMouseTargetMove = 2; }
			}
			else{
				if (rh_RayHit.collider.gameObject.tag == "MagicDesk") { by_NowMouseTargetMove = 3; }
			}
			
			if (by_NowProcessLevel == 3){
				if (rh_RayHit.collider.gameObject.tag == "Card") { by_NowMouseTargetMove = 4; }
				if (rh_RayHit.collider.gameObject.tag == "CardConfirm") { by_NowMouseTargetMove = 5; }
				
			}
			
			
			
			if (by_NowProcessLevel == 4){
				if (rh_RayHit.collider.gameObject.tag == "ShopButton_BuyCard01") { by_NowMouseTargetMove = 6; }
				if (rh_RayHit.collider.gameObject.tag == "ShopButton_BuyCard02") { by_NowMouseTargetMove = 7; }
				if (rh_RayHit.collider.gameObject.tag == "ShopButton_BuyCard03") { by_NowMouseTargetMove = 8; }
				if (rh_RayHit.collider.gameObject.tag == "ShopButton_BuyCard04") { by_NowMouseTargetMove = 9; }
				if (rh_RayHit.collider.gameObject.tag == "ShopButton_BuyCard05") { by_NowMouseTargetMove = 10; }
				
				if (rh_RayHit.collider.gameObject.tag == "ShopButton_BuyCardButton") { by_NowMouseTargetMove = 11; }
				if (rh_RayHit.collider.gameObject.tag == "ShopButton_BackButton") { by_NowMouseTargetMove = 12; }
				
				if (rh_RayHit.collider.gameObject.tag == "ShopButton_BuyCardConfirm") { by_NowMouseTargetMove = 13; }
				
			}
			
			
			
			
			
			// In level 5, only the confirmation tag sets a new code.
			if (by_NowProcessLevel == 5){
				if (rh_RayHit.collider.gameObject.tag == "ShopButton_BuyCardConfirm") { by_NowMouseTargetMove = 13; }
			}
			
		}
	}
	
	/// <summary>
	/// Lets the PutPack button skip level 1. From idle with packs left, it takes a pack and starts
	/// opening directly, doing the same steps as the pack click and desk click combined.
	/// </summary>
	private void SpaceButton(){
		
		if ((by_NowProcessLevel == 0) & (it_NowPackCount > 0)){
			by_NowProcessLevel = 2;
			it_NowPackCount--;
			bl_ControlTimerActive = true;
			fl_ControlTimer = 0.0f;
			sr_SoundControlManager.Control_PlaySound(3);
			it_LuckyNumber = Random.Range(0,4);
			
			Instantiate(LSgo_UIEffectObject[0],new Vector3(LSgo_UIPositionObject[0].transform.position.x,LSgo_UIPositionObject[0].transform.position.y,LSgo_UIPositionObject[0].gameObject.transform.position.z), LSgo_UIPositionObject[0].transform.rotation);
			
			LSgo_UIGameObject[3].renderer.material.mainTexture = LStr_UIChangeTexture[4];
		}
	}
	
	/// <summary>
	/// Acts on the hover code set this frame. Cases 1 to 3 check the level themselves; the shop
	/// cases and case 5 do not.
	/// </summary>
	private void MouseClickLeft(){
		
		switch (by_NowMouseTargetMove) {
		
		case 1:
			if (by_NowProcessLevel == 0){
				by_NowProcessLevel = 4;
				by_BuyPackChoose = 0;
				sr_SoundControlManager.Control_PlaySound(13);
				LStx_UICountText[0].gameObject.active = false;
				LSgo_UIGameObject[5].active = true;
			}
			break;
		
		case 2:
			// Removes the pack from the count as soon as it is placed; a right click in level 1
			// puts it back.
			if ((by_NowProcessLevel == 0) & (it_NowPackCount > 0)){
				by_NowProcessLevel = 1;
				it_NowPackCount--;
				sr_SoundControlManager.Control_PlaySound(1);
			}
			break;
			
		case 3:
			// Dropping the placed pack on the desk starts the 0.9 s opening timer and picks the
			// lucky card for this opening.
			if (by_NowProcessLevel == 1){
				by_NowProcessLevel = 2;
				bl_ControlTimerActive = true;
				fl_ControlTimer = 0.0f;
				sr_SoundControlManager.Control_PlaySound(3);
				it_LuckyNumber = Random.Range(0,4);
				Instantiate(LSgo_UIEffectObject[0],new Vector3(LSgo_UIPositionObject[0].transform.position.x,LSgo_UIPositionObject[0].transform.position.y,LSgo_UIPositionObject[0].gameObject.transform.position.z), LSgo_UIPositionObject[0].transform.rotation);
				
				LSgo_UIGameObject[3].renderer.material.mainTexture = LStr_UIChangeTexture[4];
			}
			break;
			
		case 4:
			CardControl TempScript = rh_RayHit.collider.gameObject.GetComponent <CardControl>();
			// bl_CardActive marks a card as revealed. A second click on that card neither
			// decrements the count nor rolls again.
			if (TempScript.bl_CardActive == false){
				by_NowCloseCard--;
				TempScript.bl_CardActive = true;
				if(by_NowCloseCard == it_LuckyNumber){
					CardRateControlLucky (rh_RayHit.collider.gameObject,TempScript);
				}else{
					CardRateControlBasic (rh_RayHit.collider.gameObject,TempScript);
				}
				
				// Object 6 appears only once all five cards are revealed.
				if (by_NowCloseCard == 0){
					LSgo_UIGameObject[6].active = true;
				}
			}
			break;
			
		case 5:	
			// Returns to idle, shows the pack count again and destroys every spawned card.
			by_NowProcessLevel = 0;
			sr_SoundControlManager.Control_PlaySound(12);
			LStx_UICountText[0].gameObject.active = true;
			LSgo_UIGameObject[5].active = false;
			LSgo_UIGameObject[6].active = false;
			
			for (int CardCount = 0; CardCount < ARgo_CardTempObject.Length; CardCount++){
				Destroy(ARgo_CardTempObject[CardCount]);
			}
			break;
			
		// Button within the BuyPack Use!
		
		case 6:
			sr_SoundControlManager.Control_PlaySound(17);
			by_BuyPackChoose = 0;
			break;
		case 7:
			sr_SoundControlManager.Control_PlaySound(17);
			by_BuyPackChoose = 1;
			break;
		case 8:
			sr_SoundControlManager.Control_PlaySound(17);
			by_BuyPackChoose = 2;
			break;
		case 9:
			sr_SoundControlManager.Control_PlaySound(17);
			by_BuyPackChoose = 3;
			break;
		case 10:
			sr_SoundControlManager.Control_PlaySound(17);
			by_BuyPackChoose = 4;
			break;
			
		case 11:
			by_NowProcessLevel = 5;
			sr_SoundControlManager.Control_PlaySound(15);
			// Adds 1, 2, 7, 15 or 40 packs for offers 0 to 4; any other value adds none.
			switch (by_BuyPackChoose) {
			case 0:
				it_NowPackCount = it_NowPackCount + 1;
				break;
			case 1:
				it_NowPackCount = it_NowPackCount + 2;
				break;
			case 2:
				it_NowPackCount = it_NowPackCount + 7;
				break;
			case 3:
				it_NowPackCount = it_NowPackCount + 15;
				break;
			case 4:
				it_NowPackCount = it_NowPackCount + 40;
				break;
			}
			
			break;
		// Leaves the shop straight back to idle without buying.
		case 12:
			by_NowProcessLevel = 0;
			LStx_UICountText[0].gameObject.active = true;
			LSgo_UIGameObject[5].active = false;
			sr_SoundControlManager.Control_PlaySound(14);
			break;
			
		// Returns from the confirmation to the shop.
		case 13:
			by_NowProcessLevel = 4;
			sr_SoundControlManager.Control_PlaySound(16);
			break;
			
			
		}
	}
	
	private void MouseClickRight(){
		
		// Cancels a placed pack, returning it to the count.
		if (by_NowProcessLevel == 1){
			by_NowProcessLevel = 0;
			it_NowPackCount++;
			sr_SoundControlManager.Control_PlaySound(2);
		}
		
	}
	
	/// <summary>
	/// With int arguments, Random.Range returns 0 to 99. The first roll therefore gives legendary
	/// at 1% (0), epic 4% (1-4), rare 6% (5-10) and basic 89% (11-99). The second roll turns the
	/// card gold at 5% (0-4), or at 2% for basic, which brings more powder and its own sound. Sound
	/// 11 plays on every reveal, and legendary and epic also shake the camera.
	/// </summary>
	private void CardRateControlBasic(GameObject TempGameObject,CardControl TempScript){
		
		float fl_TempDecider_01 = Random.Range(0,100);
		float fl_TempDecider_02 = Random.Range(0,100);
		
		if (fl_TempDecider_01 < 1f){
			it_NowCardLegendary = it_NowCardLegendary + 1;
			sr_CameraShake.by_CameraShakeActive = 1;
			Instantiate(LSgo_UIEffectObject[3],new Vector3(TempGameObject.transform.position.x,TempGameObject.transform.position.y,TempGameObject.transform.position.z),TempGameObject.transform.rotation);
			
			if (fl_TempDecider_02 < 5f){
				it_NowMagicPowder = it_NowMagicPowder + 1600;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(10);
				// The int range 0 to 31 needs at least 32 legendary textures in each list. The
				// epic, rare and basic picks need 36, 80 and 93.
				TempScript.tr_CardForward = LStr_CardGoldLegendary[Random.Range(0,32)];
			}else{
				it_NowMagicPowder = it_NowMagicPowder + 400;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(6);
				TempScript.tr_CardForward = LStr_CardNormalLegendary[Random.Range(0,32)];
			}
			
		}else if((fl_TempDecider_01 >= 1f) & (fl_TempDecider_01 < 5f)){
			it_NowCardEpic = it_NowCardEpic + 1;
			sr_CameraShake.by_CameraShakeActive = 1;
			Instantiate(LSgo_UIEffectObject[2],new Vector3(TempGameObject.transform.position.x,TempGameObject.transform.position.y,TempGameObject.transform.position.z),TempGameObject.transform.rotation);
			if (fl_TempDecider_02 < 5f){
				it_NowMagicPowder = it_NowMagicPowder + 400;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(9);
				TempScript.tr_CardForward = LStr_CardGoldEpic[Random.Range(0,36)];
			}else{
				it_NowMagicPowder = it_NowMagicPowder + 100;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(5);
				TempScript.tr_CardForward = LStr_CardNormalEpic[Random.Range(0,36)];
			}
			
		}else if((fl_TempDecider_01 >= 5f) & (fl_TempDecider_01 < 11f)){
			it_NowCardRare = it_NowCardRare + 1;
			Instantiate(LSgo_UIEffectObject[1],new Vector3(TempGameObject.transform.position.x,TempGameObject.transform.position.y,TempGameObject.transform.position.z),TempGameObject.transform.rotation);
			if (fl_TempDecider_02 < 5f){
				it_NowMagicPowder = it_NowMagicPowder + 100;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(8);
				TempScript.tr_CardForward = LStr_CardGoldRare[Random.Range(0,80)];
			}else{
				it_NowMagicPowder = it_NowMagicPowder + 20;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(4);
				TempScript.tr_CardForward = LStr_CardNormalRare[Random.Range(0,80)];
			}
			
		}else{
			// A gold basic card gets the same spawn effect as a rare one; a normal basic card
			// spawns no effect.
			it_NowCardBasic = it_NowCardBasic + 1;
			if (fl_TempDecider_02 < 2f){
				it_NowMagicPowder = it_NowMagicPowder + 50;
				Instantiate(LSgo_UIEffectObject[1],new Vector3(TempGameObject.transform.position.x,TempGameObject.transform.position.y,TempGameObject.transform.position.z),TempGameObject.transform.rotation);
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(7);
				TempScript.tr_CardForward = LStr_CardGoldBasic[Random.Range(0,93)];
			}else{
				it_NowMagicPowder = it_NowMagicPowder + 5;
				sr_SoundControlManager.Control_PlaySound(11);
				TempScript.tr_CardForward = LStr_CardNormalBasic[Random.Range(0,93)];
			}
			
		}
	}
	
	
	/// <summary>
	/// Uses the same rolls as CardRateControlBasic except that the basic band is gone. Any first
	/// roll from 5 up gives rare, so the lucky card is at least rare (95% rare). A rare turns gold
	/// only when the second roll is 0 (1%).
	/// </summary>
	private void CardRateControlLucky(GameObject TempGameObject,CardControl TempScript){
		
		float fl_TempDecider_01 = Random.Range(0,100);
		float fl_TempDecider_02 = Random.Range(0,100);
		
		if (fl_TempDecider_01 < 1f){
			it_NowCardLegendary = it_NowCardLegendary + 1;
			sr_CameraShake.by_CameraShakeActive = 1;
			Instantiate(LSgo_UIEffectObject[3],new Vector3(TempGameObject.transform.position.x,TempGameObject.transform.position.y,TempGameObject.transform.position.z),TempGameObject.transform.rotation);
			
			if (fl_TempDecider_02 < 5f){
				it_NowMagicPowder = it_NowMagicPowder + 1600;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(10);
				TempScript.tr_CardForward = LStr_CardGoldLegendary[Random.Range(0,32)];
			}else{
				it_NowMagicPowder = it_NowMagicPowder + 400;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(6);
				TempScript.tr_CardForward = LStr_CardNormalLegendary[Random.Range(0,32)];
			}
			
		}else if((fl_TempDecider_01 >= 1f) & (fl_TempDecider_01 < 5f)){
			it_NowCardEpic = it_NowCardEpic + 1;
			sr_CameraShake.by_CameraShakeActive = 1;
			Instantiate(LSgo_UIEffectObject[2],new Vector3(TempGameObject.transform.position.x,TempGameObject.transform.position.y,TempGameObject.transform.position.z),TempGameObject.transform.rotation);
			if (fl_TempDecider_02 < 5f){
				it_NowMagicPowder = it_NowMagicPowder + 400;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(9);
				TempScript.tr_CardForward = LStr_CardGoldEpic[Random.Range(0,36)];
			}else{
				it_NowMagicPowder = it_NowMagicPowder + 100;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(5);
				TempScript.tr_CardForward = LStr_CardNormalEpic[Random.Range(0,36)];
			}
		}else{
			it_NowCardRare = it_NowCardRare + 1;
			Instantiate(LSgo_UIEffectObject[1],new Vector3(TempGameObject.transform.position.x,TempGameObject.transform.position.y,TempGameObject.transform.position.z),TempGameObject.transform.rotation);
			if (fl_TempDecider_02 < 1f){
				it_NowMagicPowder = it_NowMagicPowder + 100;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(8);
				TempScript.tr_CardForward = LStr_CardGoldRare[Random.Range(0,80)];
			}else{
				it_NowMagicPowder = it_NowMagicPowder + 20;
				sr_SoundControlManager.Control_PlaySound(11);
				sr_SoundControlManager.Control_PlaySound(4);
				TempScript.tr_CardForward = LStr_CardNormalRare[Random.Range(0,80)];
			}
		}
	}
	
	
}
