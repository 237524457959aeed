using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example's host and runs its scenes and commands.
public class GameTests
{
	StringWriter log = new StringWriter();

	public GameTests()
	{
		Console.SetOut(log);
		Host.Start();
	}

	// Loads a scene; ready runs its first frame, in which every behaviour Starts.
	static void Load(int level, bool ready = true)
	{
		Engine.Load(level);
		if (ready) Engine.Frame();
	}

	static GenorateGrid Grid { get { return GenorateGrid.instance; } }

	static int BlackTiles()
	{
		return Grid.mySquares.Count(t => t.GetComponent<SpriteRenderer>().color.Equals(new Color(0, 0, 0)));
	}

	static void Tap(GameObject tile)
	{
		int i = Grid.mySquares.IndexOf(tile);
		Host.Run("tile " + i / Grid.gridHeight + " " + i % Grid.gridHeight);
	}

	[Fact]
	public void SplashLoadsMenuAfterFourSeconds()
	{
		Host.Run("wait 3.9");
		Assert.Equal(0, Application.loadedLevel);
		Host.Run("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MenuScalesFadesInShimmersAndPlays()
	{
		Load(1);
		BlockScale menu = (BlockScale)Object.FindObjectOfType(typeof(BlockScale));
		Assert.Equal(5f / 11, menu.transform.localScale.x, 4);
		Assert.Equal(Color.clear, menu.logoTxt1.color);
		Assert.Equal(Color.clear, menu.playTxt.color);
		Host.Run("wait 5.1");
		Assert.True(menu.logoTxt2.color.a > 0.95f && menu.playBtn.image.color.a > 0.95f);

		SpriteRenderer[] tiles = Object.FindObjectsOfType(typeof(SpriteRenderer)).Cast<SpriteRenderer>().ToArray();
		Color[] before = tiles.Select(t => t.color).ToArray();
		Host.Run("wait 0.5");
		Assert.All(tiles, t => Assert.True(t.color.r == t.color.g && t.color.g == t.color.b && t.color.r >= 0.2f && t.color.r <= 1));
		Assert.NotEqual(before, tiles.Select(t => t.color).ToArray());

		Host.Run("click BlockScale.PlayClicked");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData(0, 20, 2f)]
	[InlineData(1, 80, 1f)]
	public void GridFollowsDifficultyWithOneBlackTile(int difficulty, int tiles, float size)
	{
		Load(2, false);
		Grid.gridDifficulty = difficulty;
		Engine.Frame();
		Assert.Equal(tiles, Grid.mySquares.Count);
		Assert.Equal(size, Grid.mySquares[0].transform.localScale.x);
		Assert.Equal(1, BlackTiles());
		Assert.Equal(0.1825f, MainGame.instance.gridStartScale, 4);
		Assert.Equal(Grid.gridParent.transform.position.y, MainGame.instance.gridStartY);

		Grid.ResetGrid();
		Assert.Equal(1, BlackTiles());
		Assert.Equal(tiles - 1, Grid.mySquares.Count(t => t.GetComponent<SpriteRenderer>().color.Equals(Color.white)));
	}

	[Fact]
	public void BlackTileScoresStartsClockAndRefreshes()
	{
		Load(2);
		Host.Run("tap 0 0");
		Assert.False(MainGame.instance.enableTimer);
		Assert.Equal(0, Grid.Level);

		Tap(Grid.blackSquare);
		Assert.Equal("1", GameUI.instance.topScoreText.text);
		Assert.True(MainGame.instance.enableTimer);
		Assert.Equal(1, Grid.Level);
		Assert.Equal(1, BlackTiles());
	}

	[Fact]
	public void WrongTileEndsRoundAndLaterTapsAreIgnored()
	{
		Load(2);
		Tap(Grid.mySquares.First(t => t != Grid.blackSquare));
		Assert.Equal("GridFlash", MainGame.instance.gridOverlayAnimator.state);
		Assert.Equal("WrongSquare", GameUI.instance.instruction1Text.state);
		Assert.Equal(0, MainGame.instance.gameTimer);
		Assert.Equal("0", GameUI.instance.bottomPlayerScoreText.text);

		Tap(Grid.blackSquare);
		Assert.Equal("", GameUI.instance.topScoreText.text);
	}

	[Theory]
	[InlineData(0, "BlitzHighScore", 0, 1)]
	[InlineData(1, "TimeAttackHighScore", 5, 5)]
	public void TimeRunsOutOnceAndOnlyABetterBestIsSaved(int mode, string key, int best, int shown)
	{
		PlayerPrefs.SetInt(key, best);
		Load(2, false);
		MainGame.instance.gameMode = mode;
		Engine.Frame();
		Tap(Grid.blackSquare);
		Host.Run("wait " + (MainGame.instance.gameTimer + 0.1f));
		Assert.False(MainGame.instance.enableTimer);
		Assert.Equal("1", GameUI.instance.bottomPlayerScoreText.text);
		Assert.Equal(shown.ToString(), GameUI.instance.bottomHighScoreText.text);
		Assert.Equal(shown, PlayerPrefs.GetInt(key, -1));

		GameUI.instance.bottomPlayerScoreText.text = "";
		Host.Run("wait 1");
		Assert.Equal("", GameUI.instance.bottomPlayerScoreText.text);
	}

	[Fact]
	public void GameUISizesTitleFadesPanelsAndResets()
	{
		PlayerPrefs.SetInt("BlitzHighScore", 4);
		Load(2);
		GameUI ui = GameUI.instance;
		Assert.Equal(173, ui.topTitle.fontSize);
		Assert.Equal("4", ui.bottomHighScoreText.text);
		ui.MakeTitleSmall();
		Assert.Equal(86, ui.topTitle.fontSize);
		Assert.Equal(new Vector2(0.5f, 0.5f), ui.topTitleImage.rectTransform.anchorMin);
		ui.MakeTitleBig();
		Assert.Equal(173, ui.topTitle.fontSize);
		Assert.Equal(Vector2.zero, ui.topTitleImage.rectTransform.anchorMin);

		ui.FadeInUI(ui.TopPanelObj, true);
		Assert.Equal("AnimateButtonsOut", ui.TopPanelObj.GetComponent<Animator>().state);
		ui.FadeInUI(ui.TopPanelObj, false);
		Assert.Equal("AnimateButtonsIn", ui.TopPanelObj.GetComponent<Animator>().state);

		Host.Run("click GameUI.ResetGame");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData(0, 0, "High Score", "YOUR BEST", "3")]
	[InlineData(1, 7, "Ann", "Ann's SCORE", "7")]
	[InlineData(0, 7, "High Score", "High Score", "7")]
	public void LeaderboardShowsFriendOrBestForTheMode(int mode, int friendScore, string friendName, string name, string score)
	{
		PlayerPrefs.SetInt("BlitzHighScore", 3);
		PlayerPrefs.SetInt("TimeAttackHighScore", 3);
		foreach (string m in new[] { "Blitz", "TimeAttack" })
		{
			PlayerPrefs.SetInt(m + "FriendsScore", friendScore);
			PlayerPrefs.SetString(m + "FriendsName", friendName);
		}
		Load(2, false);
		MainGame.instance.gameMode = mode;
		Engine.Frame();
		Assert.Equal(name, GameUI.instance.topFriendNameText.text);
		Assert.Equal(score, GameUI.instance.topFriendScoreText.text);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void LeaderboardConnectsOnceAndOpensTheAndroidBoard(bool leaderboardAndroid)
	{
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		Load(2, false);
		LeaderboardManager manager = (LeaderboardManager)Object.FindObjectOfType(typeof(LeaderboardManager));
		if (leaderboardAndroid) manager = new GameObject("LeaderboardAndroid").AddComponent<LeaderboardAndroid>();
		manager.connectOnStart = true;
		Engine.Frame();
		Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);

		Host.Run("click LeaderboardManager.ConncetButtonPress");
		Host.Run("click LeaderboardManager.OpenLeaderboard");
		Assert.Contains("Already Connected", log.ToString());
		Assert.Contains("leaderboard " + CoreLeaderBoardAndroid.instance.leaderBoardId, log.ToString());
	}

	[Fact]
	public void ShareSendsTextImageAndAScreenSizedScreenshot()
	{
		Load(2);
		Host.Run("click CoreShareManager.ShareText");
		Host.Run("click CoreShareManager.ShareImage");
		Host.Run("click CoreShareManager.ShareScreehshot");
		string[] shares = log.ToString().Split('\n').Where(l => l.StartsWith("Share sheet")).ToArray();
		Assert.Equal(3, shares.Length);
		Assert.DoesNotContain("image", shares[0]);
		Assert.Contains("image 512x512", shares[1]);
		Assert.Contains("image 1080x1920", shares[2]);
		Assert.Contains("Preloader hidden", log.ToString());
	}

	[Fact]
	public void TheLastIOSLeaderboardAwokenIsTheInstance()
	{
		Load(2);
		CoreLeaderBoardIOS last = new GameObject("Second").AddComponent<CoreLeaderBoardIOS>();
		Assert.Same(last, CoreLeaderBoardIOS.instance);
	}
}
