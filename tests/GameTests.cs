/*
 * Plays the Game host through typed Command lines and checks the HUD texts and shown flags that
 * SceneManager keeps in its lists, read by index. Each test builds a new Game, whose constructor
 * clears the one shared scene, so the tests must not run in parallel. Play feeds the lines in
 * order, Buy walks the shop to a purchase and back to the desk, and Dealt opens one bought pack
 * and waits until the cards are dealt. A wait counts whole 1/64 s frames: "wait 0.9" runs
 * ceil(57.6) = 58 frames.
 */
using UnityEngine;
using Xunit;

// The engine's stand-in keeps one scene, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through example/'s scene, typed as a player types the commands.
/// </summary>
public class GameTests {
	
	private static Game Play(Game game, params string[] Lines){
		// Each line runs all its frames before the next is read; the screen text it returns is
		// dropped, so the tests read the state directly.
		foreach (string Line in Lines){ game.Command(Line); }
		return game;
	}
	
	/// <summary>
	/// Buys the bundle of the given button (1 to 5) and goes back to the desk.
	/// </summary>
	private static Game Buy(Game game, int Button){
		// Each point moves the pointer to the first shown object with that tag, and the next click
		// presses there. Bundle button N stands at x = 3N - 9, so button 4 is at x 3.
		return Play(game, "point ShopButton", "click", "point ShopButton_BuyCard0" + Button, "click", "point ShopButton_BuyCardButton", "click", "point ShopButton_BuyCardConfirm", "click", "point ShopButton_BackButton", "click");
	}
	
	private static Game Dealt(){
		// The 58 frames of 0.9 s reach past the deal, which the drop test finds between 0.85 and
		// 0.9 s.
		return Play(Buy(new Game(), 1), "space", "wait 0.9");
	}
	
	private static string Hud(Game game, int Index){
		// Index 0 is PackCount, 1 Opened, 2 MagicPowder and 3 to 6 the Basic, Rare, Epic and
		// Legendary counters, in the order the constructor adds them.
		return game.sr_SceneManager.LStx_UICountText[Index].text;
	}
	
	private static bool Shown(Game game, int Index){
		// Index 2 is the held pack, 3 the desk, 4 the glow, 5 the panel, 6 the card confirm and 9
		// the buy confirm, in the order of LSgo_UIGameObject.
		return game.sr_SceneManager.LSgo_UIGameObject[Index].active;
	}
	
	/// <summary>
	/// The cards scored: basic, rare, epic and legendary.
	/// </summary>
	private static int Scored(Game game){
		int it_Sum = 0;
		// int.Parse throws if any of these counters holds text that is not a whole number.
		for (int Index = 3; Index <= 6; Index++){ it_Sum = it_Sum + int.Parse(Hud(game, Index)); }
		return it_Sum;
	}
	
	[Fact]
	public void StartPlaysTheMusicLoopedAndHidesTheHeldPackAndGlow(){
		// AudioSource.Play writes to standard output, so that output is captured while the
		// constructor's first frame runs.
		System.IO.TextWriter Before = System.Console.Out;
		System.IO.StringWriter Output = new System.IO.StringWriter();
		System.Console.SetOut(Output);
		Game game = new Game();
		System.Console.SetOut(Before);
		Assert.Contains("plays music, looped", Output.ToString());
		Assert.False(Shown(game, 2));
		Assert.False(Shown(game, 4));
		Assert.Equal("x 0", Hud(game, 0));
	}
	
	[Fact]
	public void ShopBuysTheChosenBundleAfterConfirmAndGoesBack(){
		Game game = Play(new Game(), "point ShopButton", "click", "point ShopButton_BuyCard04", "click", "point ShopButton_BuyCardButton", "click");
		// Bundle button 4 is expected to add 15 packs to a count of 0.
		Assert.Equal("x 15", Hud(game, 0));
		Assert.True(Shown(game, 9));
		Assert.False(game.sr_SceneManager.LStx_UICountText[0].gameObject.active);
		// Only the confirm answers until the purchase is confirmed: a second click on the spot confirms.
		Play(game, "click");
		Assert.False(Shown(game, 9));
		Assert.Equal("x 15", Hud(game, 0));
		Play(game, "point ShopButton_BackButton", "click");
		Assert.True(game.sr_SceneManager.LStx_UICountText[0].gameObject.active);
		Assert.False(Shown(game, 5));
		// Bundle button 2 then adds 2 more, so 15 becomes 17.
		Assert.Equal("x 17", Hud(Buy(game, 2), 0));
	}
	
	[Fact]
	public void PackIsPickedUpAndPutBackWithARightClick(){
		Game game = Play(Buy(new Game(), 1), "point CardPack_Normal", "click");
		Assert.Equal("x 0", Hud(game, 0));
		Assert.True(Shown(game, 2));
		Play(game, "right");
		Assert.Equal("x 1", Hud(game, 0));
		Assert.False(Shown(game, 2));
	}
	
	[Fact]
	public void PackDroppedOnTheDeskDealsFiveCardsAfterNineTenths(){
		// "wait 0.85" is 55 frames and the later "wait 0.05" is 4 more, so the deal is expected to
		// land within those last 4 frames.
		Game game = Play(Buy(new Game(), 1), "point CardPack_Normal", "click", "point MagicDesk", "click", "wait 0.85");
		Assert.Empty(game.Shown("Card"));
		Assert.Equal("0", Hud(game, 1));
		Play(game, "wait 0.05");
		Assert.Equal(5, game.Shown("Card").Count);
		Assert.Equal("1", Hud(game, 1));
	}
	
	[Fact]
	public void PutPackOpensAPackAndWithNoPackDoesNothing(){
		Game game = Play(new Game(), "space", "wait 1");
		Assert.Empty(game.Shown("Card"));
		// With no pack to open, the desk keeps its plain texture.
		Assert.Equal("desk", game.sr_SceneManager.LSgo_UIGameObject[3].renderer.material.mainTexture.name);
		Play(Buy(game, 1), "space");
		Assert.Equal("x 0", Hud(game, 0));
		Assert.True(Shown(game, 4));
		Play(game, "wait 0.9");
		Assert.Equal(5, game.Shown("Card").Count);
	}
	
	[Fact]
	public void DealShakesTheCameraAndPutsItBack(){
		Game game = Play(Buy(new Game(), 1), "space");
		Vector3 Start = game.sr_SceneManager.go_MainCamera.transform.position;
		// Each "wait 1" is 64 frames: the camera is expected to be off its spot after the first
		// and back on it after the second.
		Play(game, "wait 1");
		Assert.NotEqual(Start, game.sr_SceneManager.go_MainCamera.transform.position);
		Play(game, "wait 1");
		Assert.Equal(Start, game.sr_SceneManager.go_MainCamera.transform.position);
		Assert.Equal(0, game.sr_SceneManager.go_MainCamera.GetComponent<CameraShake>().by_CameraShakeActive);
	}
	
	[Fact]
	public void TurnedCardShowsAFaceAndTheOthersTheirBack(){
		Game game = Play(Dealt(), "point Card 2", "click");
		System.Collections.Generic.List<GameObject> LSgo_Card = game.Shown("Card");
		Texture tr_Face = LSgo_Card[1].renderer.material.mainTexture;
		Assert.Equal(tr_Face, LSgo_Card[1].GetComponent<CardControl>().tr_CardForward);
		SceneManager sr_Scene = game.sr_SceneManager;
		Assert.Contains(new [] {sr_Scene.LStr_CardNormalBasic, sr_Scene.LStr_CardNormalRare, sr_Scene.LStr_CardNormalEpic, sr_Scene.LStr_CardNormalLegendary, sr_Scene.LStr_CardGoldBasic, sr_Scene.LStr_CardGoldRare, sr_Scene.LStr_CardGoldEpic, sr_Scene.LStr_CardGoldLegendary}, LStr_Face => LStr_Face.Contains(tr_Face));
		foreach (int Index in new int[] {0, 2, 3, 4}){
			Assert.Equal("card_back", LSgo_Card[Index].renderer.material.mainTexture.name);
		}
	}
	
	[Fact]
	public void TurningTheFiveCardsScoresEachOnceAndShowsTheConfirmAfterTheFifth(){
		Game game = Dealt();
		int it_Lucky = game.sr_SceneManager.it_LuckyNumber;
		for (int Card = 1; Card <= 5; Card++){
			Assert.False(Shown(game, 6));
			int it_Basic = int.Parse(Hud(game, 3));
			int it_Powder = int.Parse(Hud(game, 2));
			// Two clicks on the same card; each card is still expected to be scored once.
			Play(game, "point Card " + Card, "click", "click");
			Assert.Equal(Card, Scored(game));
			Assert.True(int.Parse(Hud(game, 2)) >= it_Powder + 5);
			if (5 - Card == it_Lucky){ Assert.Equal(it_Basic, int.Parse(Hud(game, 3))); }
		}
		Assert.True(Shown(game, 6));
	}
	
	[Fact]
	public void ConfirmRemovesTheCards(){
		Game game = Play(Dealt(), "point Card 1", "click", "point Card 2", "click", "point Card 3", "click", "point Card 4", "click", "point Card 5", "click", "point CardConfirm", "click");
		Assert.Empty(game.Shown("Card"));
		Assert.False(Shown(game, 6));
		Assert.Equal("x 0", Hud(game, 0));
		Assert.True(game.sr_SceneManager.LStx_UICountText[0].gameObject.active);
	}
	
	[Fact]
	public void UnreadableLineNamesTheCommandsAndTheGameGoesOn(){
		Game game = new Game();
		Assert.Equal(Game.Commands, game.Command("jump"));
		// No shown object has this tag, so Command returns the command list without running any
		// frames.
		Assert.Equal(Game.Commands, game.Command("point Nothing"));
		Assert.Contains("MagicDesk: desk", game.Command("wait 0.1"));
	}
}
