/*
 * Drives the game's scenes through Program's host the way typed button presses would, then checks
 * manager fields, sprite names, message text, the PlayerPrefs file and captured console output.
 * xUnit builds a new GameTests for each test, and its constructor deletes saved preferences,
 * redirects the console into a buffer and opens the title scene, so every test starts on a fresh
 * title screen. Press feeds lines to Program.Press one by one, and Printed drains the buffer so a
 * test can check only what appeared after a given point. Scripts, host and stubs keep static
 * state, which is why the assembly attribute runs tests one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// スクリプトと代役の static を共有するので並列にしない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// ホストが開いてつないだシーンを、ボタン押下で動かすテスト
public class GameTests
{
	// ICカード・金の鍵・メモまで集める
	private static readonly string[] COLLECT = {
		"PushButtonTap2_2", "PushButtonCoin", "PushButtonWall 11", "PushButtonPiggyBank",
		"PushButtonWall 7", "PushButtonTap7_2", "PushButtonPaperBag", "PushButtonMemo", "PushButtonUsePaperBag",
		"PushButtonWall 6", "PushButtonTap6_2", "PushButtonBag", "PushButtonUseBag", "PushButtonUseMemo" };

	/// <summary>
	/// Receives everything the host prints from the constructor on, including the title's banner
	/// lines.
	/// </summary>
	private StringWriter output = new StringWriter();

	public GameTests()
	{
		// Removes prefs saved by an earlier test so PushStartButton 2 cannot continue them;
		// File.Delete does not throw when the file is absent.
		File.Delete("PlayerPrefs.txt");
		// Set before the title opens so that its Awake, Start and banner output land in output.
		Console.SetOut(output);
		Program.OpenScene("TitleScene");
	}

	private static GameManager Game { get { return (GameManager)Program.manager; } }

	private static string Message { get { return Game.textMessage.GetComponent<Text>().text; } }

	/// <summary>
	/// Reads the current wall from the panel offset at 1000 units per wall: x = -1000 gives 2, and
	/// x = -12000 gives 13; the cast truncates toward zero.
	/// </summary>
	private static int Wall { get { return (int)(-Game.panelWalls.transform.localPosition.x / 1000) + 1; } }

	private static string Sprite(GameObject image)
	{
		// Throws NullReferenceException when the Image has no sprite yet.
		return image.GetComponent<Image>().sprite.name;
	}

	private static void Press(params string[] lines)
	{
		foreach( string line in lines ) {
			Program.Press(line);
		}
	}

	// 印字を読んで、それ以降だけにする
	private string Printed()
	{
		string printed = output.ToString();
		// Clearing the underlying builder is what makes the next call return only later output.
		output.GetStringBuilder().Clear();
		return printed;
	}

	[Fact]
	public void TitleShowsTopAndBottomBanners()
	{
		Assert.IsType<TitleManager>(Program.manager);
		string printed = Printed();
		// The view ids are read from TitleManager's static fields, so the expected lines follow
		// whatever numbering the plugin has reached in this run.
		Assert.Contains("Banner " + TitleManager.adBannerViewId + " (Top) shown", printed);
		Assert.Contains("Banner " + TitleManager.adUnderBannerViewId + " (Bottom) shown", printed);
	}

	[Fact]
	public void NewGameStartsAtWall2WithNoItemAndHidesBottomBanner()
	{
		// Drained first, so the hidden line asserted below must come from the start press and not
		// from the title's opening.
		Printed();
		Press("PushStartButton 1");
		Assert.Equal(2, Wall);
		Assert.False(Game.imageCoinIcon.activeSelf || Game.imageCardIcon.activeSelf || Game.imageKeyIcon.activeSelf);
		Assert.Contains("(Bottom) hidden", Printed());
	}

	[Fact]
	public void SavedItemsAreContinuedButNotByANewGame()
	{
		// SavePrefs is called like any button; PlayerPrefs here writes the file at once, so the
		// file can be read straight afterwards.
		Press("PushStartButton 1", "PushButtonTap2_2", "PushButtonCoin", "SavePrefs");
		Assert.Contains("doesCoinHave=1", File.ReadAllLines("PlayerPrefs.txt"));

		// Reopening the title makes a fresh manager: PushStartButton 2 brings back the saved coin,
		// while PushStartButton 1 shows no coin icon even though the file still holds it.
		Program.OpenScene("TitleScene");
		Press("PushStartButton 2");
		Assert.True(Game.doesCoinHave);
		Assert.True(Game.imageCoinIcon.activeSelf);
		Assert.False(Game.imageKeyIcon.activeSelf);

		Program.OpenScene("TitleScene");
		Press("PushStartButton 1");
		Assert.False(Game.imageCoinIcon.activeSelf);
	}

	[Fact]
	public void WalkingMovesPanelWallsAndResetsCloseUps()
	{
		Press("PushStartButton 1", "PushButtonLeft");
		Assert.Equal(3, Wall);
		Press("PushButtonLeft", "PushButtonRight");
		Assert.Equal(3, Wall);
		// 範囲外の壁には行かない
		Press("PushButtonWall 14", "PushButtonWall 15", "PushButtonWall 0", "PushButtonBack");
		Assert.Equal(13, Wall);
		Press("PushButtonBack", "PushButtonBack");
		Assert.Equal(4, Wall);
		// 8, 9, 12, 10 を左右で回る
		Press("PushButtonWall 8", "PushButtonLeft", "PushButtonLeft");
		Assert.Equal(12, Wall);
		Press("PushButtonRight");
		Assert.Equal(9, Wall);
		// Leaving wall 2 on a close-up and walking back in shows the plain back02_1 again.
		Press("PushButtonWall 2", "PushButtonTap2_3", "PushButtonWall 2");
		Assert.Equal("back02_1", Sprite(Game.imageWall02));
	}

	[Fact]
	public void SpotsShowTheirCloseUpsAndCloseAgain()
	{
		Press("PushStartButton 1", "PushButtonTap2_2");
		Assert.Equal("back02_2", Sprite(Game.imageWall02));
		Assert.True(Game.buttonCoin.activeSelf);
		Press("PushButtonTap2_2");
		Assert.Equal("back02_1", Sprite(Game.imageWall02));
		Assert.False(Game.buttonCoin.activeSelf);
		Press("PushButtonTap2_3");
		Assert.Equal("back02_3", Sprite(Game.imageWall02));
		Press("PushButtonWall 9", "PushButtonTap9_2");
		Assert.Equal("back09_2", Sprite(Game.imageWall09));
		Press("PushButtonWall 11", "PushButtonTap11_2");
		Assert.Equal("back11_2", Sprite(Game.imageWall11));
	}

	[Fact]
	public void BagCabinetAndPiggyBankAreRefusedWithoutTheirItem()
	{
		Press("PushStartButton 1", "PushButtonWall 6", "PushButtonTap6_2");
		Assert.Equal("金の鍵がありません", Message);
		Assert.Equal("back06_1", Sprite(Game.imageWall06));
		Assert.False(Game.buttonBag.activeSelf);
		Press("PushButtonWall 7", "PushButtonTap7_2");
		Assert.Equal("鍵がありません", Message);
		Assert.Equal("back07_1", Sprite(Game.imageWall07));
		Press("PushButtonWall 11", "PushButtonPiggyBank");
		Assert.Equal("コインを持っていない", Message);
		Assert.False(Game.doesKeyHave);
	}

	[Fact]
	public void ItemsArePickedUpAndUsed()
	{
		// 持っていないものは使えない
		Press("PushStartButton 1", "PushButtonUseBag", "PushButtonUsePaperBag", "PushButtonUseMemo");
		Assert.False(Game.buttonMessage.activeSelf);
		Press("PushButtonTap2_2", "PushButtonCoin");
		Assert.Equal("コインを手に入れた", Message);
		Press("PushButtonWall 11", "PushButtonPiggyBank");
		Assert.Equal("銀の鍵を手に入れた", Message);
		Assert.True(Game.imageKeyIcon.activeSelf);
		Press("PushButtonWall 7", "PushButtonTap7_2");
		Assert.Equal("back07_2", Sprite(Game.imageWall07));
		Press("PushButtonPaperBag", "PushButtonMemo", "PushButtonUsePaperBag");
		Assert.Equal("金の鍵が入っていた", Message);
		Assert.True(Game.imagePaperBagIcon.activeSelf && Game.imageMemoIcon.activeSelf && Game.imageGoldKeyIcon.activeSelf);
		// キャビネットをもう一度タッチすると壁8へ
		Press("PushButtonTap7_2");
		Assert.Equal(8, Wall);
		Press("PushButtonWall 6", "PushButtonTap6_2");
		Assert.Equal("back06_2", Sprite(Game.imageWall06));
		Assert.True(Game.buttonBag.activeSelf);
		Press("PushButtonBag", "PushButtonUseBag");
		Assert.Equal("バッグの中にICカードが入っていた", Message);
		Assert.True(Game.imageBagIcon.activeSelf && Game.imageCardIcon.activeSelf);
		Press("PushButtonUseMemo");
		Assert.Equal("1 1 4 7 と書かれている", Message);
		// Pressing PushButtonKey leaves the memo text in place.
		Press("PushButtonKey");
		Assert.Equal("1 1 4 7 と書かれている", Message);
	}

	[Fact]
	public void MessageAndPictureClose()
	{
		Press("PushStartButton 1", "PushButtonTap2_2", "PushButtonCoin");
		Assert.True(Game.buttonMessage.activeSelf);
		Press("PushButtonMessage");
		Assert.False(Game.buttonMessage.activeSelf);
		Press("PushButtonWall 6", "PushButtonTap6_2", "PushButtonPicture");
		Assert.False(Game.buttonMessage.activeSelf || Game.buttonPicture.activeSelf);
	}

	[Fact]
	public void PasscodePanelShowsFourDigits()
	{
		Press("PushStartButton 1", "PushButtonWall 14");
		Assert.All(Game.imageBackDigit, digit => Assert.Equal("blank", Sprite(digit)));
		// Neither the 9, pressed after four digits, nor the 12 changes the four digits shown.
		Press("PushDigitButton 1", "PushDigitButton 1", "PushDigitButton 4", "PushDigitButton 7", "PushDigitButton 9", "PushDigitButton 12");
		Assert.Equal(new[] { "1", "1", "4", "7" }, Array.ConvertAll(Game.imageBackDigit, Sprite));
		// Digit 11 blanks all four places, and the next digit then fills the first place again.
		Press("PushDigitButton 11");
		Assert.All(Game.imageBackDigit, digit => Assert.Equal("blank", Sprite(digit)));
		Press("PushDigitButton 0");
		Assert.Equal(new[] { "0", "blank", "blank", "blank" }, Array.ConvertAll(Game.imageBackDigit, Sprite));
	}

	[Fact]
	public void EscapeNeedsTheICCardAndTheCode()
	{
		Press("PushStartButton 1", "PushButtonWall 13", "PushButtonTap13_2");
		Assert.Equal("ICカードがありません", Message);
		Press(COLLECT);
		// With the card in hand, the wrong code 1148 is refused and the door keeps back13_1.
		Press("PushButtonWall 14", "PushDigitButton 1", "PushDigitButton 1", "PushDigitButton 4", "PushDigitButton 8", "PushButtonBack", "PushButtonTap13_2");
		Assert.Equal("暗証番号が違います", Message);
		Assert.Equal("back13_1", Sprite(Game.imageWall13));
		// Digit 11 clears the earlier code first, so 1147 is entered into an empty panel.
		Press("PushButtonWall 14", "PushDigitButton 11", "PushDigitButton 1", "PushDigitButton 1", "PushDigitButton 4", "PushDigitButton 7", "PushButtonBack", "PushButtonTap13_2");
		Assert.Equal("back13_2", Sprite(Game.imageWall13));
		// A second touch on the opened door moves to the clear scene.
		Press("PushButtonTap13_2");
		Assert.IsType<ClearManager>(Program.manager);
	}

	[Fact]
	public void ClearScreenShowsBottomBannerAndReturnsToTitle()
	{
		Program.OpenScene("ClearScene");
		// The clear scene's banner line carries the id stored in TitleManager.adUnderBannerViewId.
		Assert.Contains("Banner " + TitleManager.adUnderBannerViewId + " (Bottom) shown", Printed());
		Press("PushTitleButton");
		Assert.IsType<TitleManager>(Program.manager);
		Assert.Contains("(Bottom) hidden", Printed());

		// インタースティシャルは10回に3回
		int interstitials = 0;
		// Each opening rolls once, so 1000 openings at three in ten should land near 300; the
		// range of 200 to 400 leaves room for chance.
		for( int i=0; i<1000; i++ ) {
			Program.OpenScene("ClearScene");
			if( Printed().Contains("interstitial shown") ) {
				interstitials++;
			}
		}
		Assert.InRange(interstitials, 200, 400);
	}

	[Fact]
	public void WholeGameFromTheStartPrintsEachMessageAndEndsAtTheTitle()
	{
		// Scripted input: Jump is no button, PushStartButton lacks its number, and the full route
		// follows; Main returns when the reader runs out.
		Console.SetIn(new StringReader("Jump\nPushStartButton\nPushStartButton 1\n" + string.Join("\n", COLLECT)
			+ "\nPushButtonWall 14\nPushDigitButton 1\nPushDigitButton 1\nPushDigitButton 4\nPushDigitButton 7\nPushButtonBack\nPushButtonTap13_2\nPushButtonTap13_2\nPushTitleButton\n"));
		Program.Main();
		string printed = Printed();
		Assert.Contains("no button Jump in this scene", printed);
		Assert.Contains("PushStartButton takes a number", printed);
		foreach( string message in new[] { "コインを手に入れた", "銀の鍵を手に入れた", "紙袋を手に入れた", "メモを手に入れた", "金の鍵が入っていた", "バッグを手に入れた", "バッグの中にICカードが入っていた", "1 1 4 7 と書かれている" } ) {
			// Each message must appear in Look's printed form: the object name, then shown, then
			// the text in quotes.
			Assert.Contains("textMessage: shown \"" + message + "\"", printed);
		}
		Assert.Contains("imageWall13: shown back13_2", printed);
		// The title opened by PushTitleButton must come after the clear scene in the printed log.
		Assert.True(printed.IndexOf("== ClearScene ==") < printed.LastIndexOf("== TitleScene =="));
		Assert.IsType<TitleManager>(Program.manager);
	}
}
