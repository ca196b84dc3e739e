using UnityEngine;

/// <summary>
/// Does the engine's part for the scripts in src/: builds the scene that SceneManager's fields
/// name, with blank placeholder textures and clips (a name each, no art), runs its frames and
/// reads typed commands, and prints the screen after each.
/// </summary>
public class Game {
	
	/// <summary>
	/// One frame is 1/64 s, a time that adds up without rounding.
	/// </summary>
	public const float fl_FrameTime = 1f / 64f;
	public const string Commands = "commands: point TAG [N], click, right, space, wait SECONDS";
	
	public SceneManager sr_SceneManager;
	
	public Game(){
		
		Engine.objects.Clear();
		Input.mousePosition = new Vector3(0f, 0f, 0f);
		
		GameObject go_Camera = Make("MainCamera", "MainCamera", 0f, 0f, -10f, null, 0f, 0f);
		go_Camera.AddComponent<Camera>();
		go_Camera.AddComponent<CameraShake>();
		
		GameObject go_Sound = Make("SoundControlManager", "Untagged", 0f, 0f, 0f, null, 0f, 0f);
		Sound_ControlManager sr_Sound = go_Sound.AddComponent<Sound_ControlManager>();
		sr_Sound.ac_Music_Clip = new AudioClip[] {Clip("music")};
		string[] AR_SoundName = {"shop_hover", "pack_pick", "pack_back", "pack_open", "rare", "epic", "legendary", "gold_basic", "gold_rare", "gold_epic", "gold_legendary", "card_flip", "cards_confirm", "shop_open", "shop_back", "buy", "buy_confirm", "bundle_choose"};
		sr_Sound.ac_Sound_Clip = new AudioClip[AR_SoundName.Length];
		for (int Count = 0; Count < AR_SoundName.Length; Count++){
			sr_Sound.ac_Sound_Clip[Count] = Clip(AR_SoundName[Count]);
		}
		sr_Sound.as_Music = new AudioSource[1];
		sr_Sound.as_Sound = new AudioSource[AR_SoundName.Length];
		
		Make("Background", "Background", 0f, 0f, 50f, "background", 100f, 100f);
		
		GameObject go_Manager = Make("SceneManager", "Untagged", 0f, 0f, 0f, null, 0f, 0f);
		sr_SceneManager = go_Manager.AddComponent<SceneManager>();
		sr_SceneManager.go_MainCamera = go_Camera;
		sr_SceneManager.go_SoundControlManager = go_Sound;
		
		// The opening effect's spot, the five card spots on the desk, the pack preview's place and
		// its place while the shop is open.
		float[,] AR_Spot = {{2f, 0f}, {-2f, 1f}, {0f, 1f}, {2f, 1f}, {4f, 1f}, {6f, 1f}, {12f, 0f}, {3f, 3f}};
		for (int Count = 0; Count < 8; Count++){
			sr_SceneManager.LSgo_UIPositionObject.Add(Make("Spot" + Count, "Untagged", AR_Spot[Count, 0], AR_Spot[Count, 1], 4f, null, 0f, 0f));
		}
		
		// The dealt cards lie in front of the desk; the purchase confirm covers the shop's buttons.
		GameObject go_Card = Prefab(Make("Card", "Card", 0f, 0f, 0f, "card_back", 1.8f, 2.6f));
		go_Card.AddComponent<CardControl>();
		sr_SceneManager.LSgo_UIGameObject.Add(Make("ShopButton", "ShopButton", -9f, 6f, 5f, "shop", 3f, 2f));
		sr_SceneManager.LSgo_UIGameObject.Add(Make("PackStack", "CardPack_Normal", -9f, -2f, 5f, "pack_stack", 3f, 4f));
		sr_SceneManager.LSgo_UIGameObject.Add(Make("HeldPack", "Untagged", -5f, -2f, 4f, "pack_held", 0f, 0f));
		sr_SceneManager.LSgo_UIGameObject.Add(Make("MagicDesk", "MagicDesk", 2f, 0f, 5f, "desk", 12f, 8f));
		sr_SceneManager.LSgo_UIGameObject.Add(Make("Glow", "Untagged", 2f, 0f, 4.5f, "glow", 0f, 0f));
		sr_SceneManager.LSgo_UIGameObject.Add(Hidden(Make("Panel", "Untagged", 2f, 2f, 6f, "panel", 0f, 0f)));
		sr_SceneManager.LSgo_UIGameObject.Add(Hidden(Make("CardConfirm", "CardConfirm", 2f, -3f, 4f, "card_confirm", 3f, 1f)));
		sr_SceneManager.LSgo_UIGameObject.Add(go_Card);
		sr_SceneManager.LSgo_UIGameObject.Add(Make("PackPreview", "Untagged", 12f, 0f, 5f, "pack_preview", 0f, 0f));
		sr_SceneManager.LSgo_UIGameObject.Add(Hidden(Make("BuyConfirm", "ShopButton_BuyCardConfirm", 3f, 8f, 3f, "buy_confirm", 22f, 3f)));
		
		for (int Count = 1; Count <= 5; Count++){
			Make("BuyCard0" + Count, "ShopButton_BuyCard0" + Count, (3f * Count) - 9f, 8f, 5f, "buy_card_0" + Count, 2.5f, 1.5f);
		}
		Make("BuyCardButton", "ShopButton_BuyCardButton", 9f, 8f, 5f, "buy", 2.5f, 1.5f);
		Make("BackButton", "ShopButton_BackButton", 12f, 8f, 5f, "back", 2.5f, 1.5f);
		
		foreach (string HudName in new string[] {"PackCount", "Opened", "MagicPowder", "Basic", "Rare", "Epic", "Legendary"}){
			sr_SceneManager.LStx_UICountText.Add(Make(HudName, "Untagged", 0f, 0f, 0f, null, 0f, 0f).AddComponent<GUIText>());
		}
		foreach (string TextureName in new string[] {"shop", "shop_lit", "desk", "desk_pack", "desk_opening", "bundle_1", "bundle_2", "bundle_7", "bundle_15", "bundle_40"}){
			sr_SceneManager.LStr_UIChangeTexture.Add(Art(TextureName));
		}
		foreach (string EffectName in new string[] {"Effect_Opening", "Effect_Rare", "Effect_Epic", "Effect_Legendary"}){
			sr_SceneManager.LSgo_UIEffectObject.Add(Prefab(Make(EffectName, "Untagged", 0f, 0f, 0f, null, 0f, 0f)));
		}
		
		sr_SceneManager.LStr_CardNormalBasic = Faces("normal_basic_", 93);
		sr_SceneManager.LStr_CardNormalRare = Faces("normal_rare_", 80);
		sr_SceneManager.LStr_CardNormalEpic = Faces("normal_epic_", 36);
		sr_SceneManager.LStr_CardNormalLegendary = Faces("normal_legendary_", 32);
		sr_SceneManager.LStr_CardGoldBasic = Faces("gold_basic_", 93);
		sr_SceneManager.LStr_CardGoldRare = Faces("gold_rare_", 80);
		sr_SceneManager.LStr_CardGoldEpic = Faces("gold_epic_", 36);
		sr_SceneManager.LStr_CardGoldLegendary = Faces("gold_legendary_", 32);
		
		Engine.Frame(fl_FrameTime);
	}
	
	public static void Main(){
		Game game = new Game();
		System.Console.WriteLine(game.Screen());
		string line;
		while ((line = System.Console.ReadLine()) != null){
			System.Console.WriteLine(game.Command(line));
		}
	}
	
	/// <summary>
	/// Runs one typed command and gives the screen after it, or the commands for a line it cannot read.
	/// </summary>
	public string Command(string line){
		
		string[] Words = line.Split(new char[] {' '}, System.StringSplitOptions.RemoveEmptyEntries);
		// A press lasts one frame; a second frame, with nothing pressed, draws what it did, since the
		// scripts set what they show at the start of their frame.
		int it_Frames = 2;
		int it_Number = 1;
		double Seconds;
		
		if ((Words.Length == 1) && (Words[0] == "click")){ Input.mouseButtonDown = 0; }
		else if ((Words.Length == 1) && (Words[0] == "right")){ Input.mouseButtonDown = 1; }
		else if ((Words.Length == 1) && (Words[0] == "space")){ Input.buttonDown = "PutPack"; }
		else if ((Words.Length == 2) && (Words[0] == "wait") && double.TryParse(Words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out Seconds) && (Seconds >= 0)){
			it_Frames = (int)System.Math.Ceiling(Seconds / fl_FrameTime);
		}
		else if ((Words.Length >= 2) && (Words.Length <= 3) && (Words[0] == "point") && ((Words.Length == 2) || int.TryParse(Words[2], out it_Number)) && (it_Number >= 1) && (Shown(Words[1]).Count >= it_Number)){
			Vector3 Target = Shown(Words[1])[it_Number - 1].transform.position;
			Input.mousePosition = new Vector3(Target.x, Target.y, 0f);
		}
		else { return Commands; }
		
		for (int Count = 0; Count < it_Frames; Count++){
			Engine.Frame(fl_FrameTime);
		}
		return Screen();
	}
	
	/// <summary>
	/// The camera's position, the shown HUD texts and each shown object with the texture it shows.
	/// </summary>
	public string Screen(){
		
		string Text = "camera " + sr_SceneManager.go_MainCamera.transform.position + "\nHUD:";
		foreach (GUIText tx_Item in sr_SceneManager.LStx_UICountText){
			if (tx_Item.gameObject.active == true){ Text = Text + " " + tx_Item.gameObject.name + " " + tx_Item.text + ";"; }
		}
		foreach (GameObject go_Item in Engine.objects){
			if ((go_Item.active == true) && (go_Item.renderer != null)){ Text = Text + "\n" + go_Item.name + ": " + go_Item.renderer.material.mainTexture.name; }
		}
		return Text;
	}
	
	/// <summary>
	/// The shown objects tagged TagName, in the scene's order.
	/// </summary>
	public System.Collections.Generic.List<GameObject> Shown(string TagName){
		return Engine.objects.FindAll(go_Item => (go_Item.active == true) && (go_Item.tag == TagName));
	}
	
	/// <summary>
	/// An object at (x, y, z), with a renderer showing the named texture and a collider of width by
	/// height where these are given.
	/// </summary>
	private static GameObject Make(string ObjectName, string TagName, float x, float y, float z, string TextureName, float Width, float Height){
		GameObject go_Item = new GameObject(ObjectName);
		go_Item.tag = TagName;
		go_Item.transform.position = new Vector3(x, y, z);
		if (TextureName != null){
			go_Item.AddComponent<Renderer>().material.mainTexture = Art(TextureName);
		}
		if (Width > 0f){
			go_Item.AddComponent<Collider>().size = new Vector3(Width, Height, 1f);
		}
		return go_Item;
	}
	
	/// <summary>
	/// Takes the object out of the scene, to be cloned only.
	/// </summary>
	private static GameObject Prefab(GameObject go_Item){
		Engine.objects.Remove(go_Item);
		return go_Item;
	}
	
	private static GameObject Hidden(GameObject go_Item){
		go_Item.active = false;
		return go_Item;
	}
	
	private static Texture Art(string TextureName){
		Texture tr_Item = new Texture();
		tr_Item.name = TextureName;
		return tr_Item;
	}
	
	private static AudioClip Clip(string ClipName){
		AudioClip ac_Item = new AudioClip();
		ac_Item.name = ClipName;
		return ac_Item;
	}
	
	private static System.Collections.Generic.List<Texture> Faces(string Prefix, int Count){
		System.Collections.Generic.List<Texture> LStr_Item = new System.Collections.Generic.List<Texture>();
		for (int Number = 0; Number < Count; Number++){
			LStr_Item.Add(Art(Prefix + Number));
		}
		return LStr_Item;
	}
}
