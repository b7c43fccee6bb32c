/*
 * These tests drive the main menu through a simulated host. Each test seeds PlayerPrefs, builds
 * the menu with Start, then taps buttons found among the last frame's recorded draw calls and
 * checks the drawn labels, the stored prefs and the printed log lines. Tap searches GUI.drawn from
 * the previous frame, so Start's first frame must run before any tap. Restart stores the values a
 * first start writes, so Start skips its first-start path.
 */
using System.Linq;
using OnePF;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	mainmenu menu;

	// The first scene's menu, its Awake and Start run and its first screen drawn.
	void Start()
	{
		menu = Scenes.Menu();
		Host.Frame(1 / 60f);
	}

	// Taps the n-th button that the last frame drew with that image; one more frame draws what it led to.
	static void Tap(string image, int n = 1)
	{
		// The index n is one-based. ElementAt throws when fewer than n such buttons were drawn, so
		// a missing button fails the test at the tap.
		Host.tap = GUI.drawn.Where(d => d.button && d.image.name == image).ElementAt(n - 1).rect.center;
		Host.Frame(1 / 60f);
		Host.Frame(1 / 60f);
	}

	/// <summary>
	/// Each draw call yields its text if it has any, else its image name, in draw order.
	/// </summary>
	static string[] Drawn => GUI.drawn.Select(d => d.text ?? d.image.name).ToArray();

	static int Count(string drawn) => Drawn.Count(d => d == drawn);

	// Gives chapter c that many stars, three a level from level 1 on.
	static void Stars(int chapter, int stars)
	{
		// Stars(1, 29) sets 1_1 to 1_9 to 3 and 1_10 to 2, because 29 = 9 × 3 + 2. Zero stars
		// writes nothing.
		for (var level = 1; stars > 0; level++, stars -= 3) {
			PlayerPrefs.SetInt(chapter + "_" + level, System.Math.Min(3, stars));
		}
	}

	static void Restart()
	{
		PlayerPrefs.SetInt("once", 1);
		PlayerPrefs.SetInt("sound", 1);
	}

	[Fact]
	public void M1_FirstStartStoresDefaultsSignsInAndShowsABannerAfterTwoSeconds()
	{
		Start();
		// A first start stores the defaults and also sets 1_0 and 5_0 to 3.
		Assert.Equal((1, 1, 0, 3, 3), (PlayerPrefs.GetInt("once"), PlayerPrefs.GetInt("sound"), PlayerPrefs.GetInt("donate"), PlayerPrefs.GetInt("1_0"), PlayerPrefs.GetInt("5_0")));
		Assert.True(menu.audio.enabled);
		Assert.Equal(1, Printed("Billing: nothing bought of levels_no_ads"));
		Assert.Equal(1, Printed("signed in"));
		// The banner is still absent at 1.9 s and shown once 2.1 s have passed.
		Run(1.9f);
		Assert.Equal(0, Printed("Ads:"));
		Run(0.2f);
		Assert.Equal(2, Printed("signed in"));
		Assert.Equal(1, Printed("Ads: banner at the Top shown"));
	}

	[Fact]
	public void M1_LaterStartsKeepTheStarsAndSumEachChapter()
	{
		Restart();
		PlayerPrefs.SetInt("1_1", 3);
		PlayerPrefs.SetInt("1_15", 2);
		PlayerPrefs.SetInt("2_4", 1);
		Start();
		// Index 1 holds chapter 1's 3 + 2 = 5 and index 2 holds chapter 2's 1. The stored
		// per-level stars stay unchanged.
		Assert.Equal(new[] { 30, 5, 1, 0, 0, 0 }, menu.starlvl);
		Assert.Equal(3, PlayerPrefs.GetInt("1_1"));
	}

	[Fact]
	public void M2_SoundTurnsOffAndOnAndIsKeptForTheNextStart()
	{
		Start();
		Tap("sound");
		Assert.False(menu.audio.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		// The scene is reloaded and run for a zero-length frame, then a fresh menu is built that
		// must read sound = 0 back.
		Application.LoadLevel("");
		Host.Frame(0);
		Start();
		Assert.False(menu.audio.enabled);
		Tap("nosound");
		Assert.True(menu.audio.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		// Across both taps only one click is printed. The sound image is drawn once more after the
		// switch back on.
		Assert.Equal(1, Printed("AudioSource plays click"));
		Assert.Equal(1, Count("sound"));
	}

	[Fact]
	public void M3_AchievementsShowAndAChapterOf30StarsReportsItsOwn()
	{
		Restart();
		// Chapter 1 stops one star short of 30 and chapter 2 reaches exactly 30, so only chapter 2
		// reports.
		Stars(1, 29);
		Stars(2, 30);
		Start();
		Tap("achs");
		Assert.Equal(1, Printed("Play Games: achievements"));
		Run(2);
		Assert.Equal(1, Printed("ACHIEVEMENT_ID_CHAPTER_2 at 100"));
		Assert.Equal(0, Printed("ACHIEVEMENT_ID_CHAPTER_1"));
	}

	[Fact]
	public void M4_RateOpensTheStorePage()
	{
		Start();
		Tap("rate");
		Assert.Equal(1, Printed("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.spacemission"));
	}

	[Fact]
	public void M5_ExitAndTheBackKeyOnTheMainScreenQuit()
	{
		Start();
		Tap("play");
		Host.key = KeyCode.Escape;
		Host.Frame(1 / 60f);
		// Escape on chapter select does not quit. After back to the main screen it does.
		Assert.False(Host.quit);
		Tap("back");
		Host.key = KeyCode.Escape;
		Host.Frame(1 / 60f);
		Assert.True(Host.quit);
		// The flag is cleared so that the exit tap's quit is checked on its own.
		Host.quit = false;
		Tap("exit");
		Assert.True(Host.quit);
	}

	[Theory]
	[InlineData(29, "29/30", 1)]
	[InlineData(30, "0/45", 2)]
	public void M6_ChapterSelectOpensAMadeChapterAt30StarsOfTheOneBefore(int stars, string chapter2, int open)
	{
		Restart();
		Stars(1, stars);
		Start();
		Tap("play");
		Assert.Equal(1, Printed("Ads: banner at the Bottom shown"));
		Assert.Contains("CHAPTER SELECT", Drawn);
		// At 29 stars chapter 2 shows 29/30 and stays shut. At 30 it opens with 0/45 and a second
		// bg.
		Assert.Contains(stars + "/45", Drawn);
		Assert.Contains(chapter2, Drawn);
		Assert.Equal(open, Count("bg"));
		Assert.Equal(stars / 30, Count("star"));
		Assert.Equal(3, Count("COMING\nSOON"));
		Tap("back");
		Assert.Equal(new[] { "SPACE MISSION", "play", "achs", "sound", "rate", "exit" }, Drawn);
	}

	[Fact]
	public void M7_AChapterOpensEachLevelAfterAStarredOneAndLoadsIt()
	{
		Restart();
		PlayerPrefs.SetInt("1_0", 3);
		PlayerPrefs.SetInt("1_1", 2);
		Start();
		Tap("play");
		Tap("bg");
		Assert.Contains("CHAPTER 1", Drawn);
		// With 1_0 and 1_1 starred, levels 1 and 2 are open and the other 13 are locked.
		Assert.Equal(2, Count("bg"));
		Assert.Equal(13, Count("locked"));
		Assert.Equal(2, Count("star"));
		Tap("back");
		Assert.Contains("CHAPTER SELECT", Drawn);
		Tap("bg");
		// The second bg is level 2, so scene 1_2 loads.
		Tap("bg", 2);
		Assert.Equal("1_2", Application.loadedLevelName);
		Assert.Equal(1, Printed("Ads: banner at the Bottom hidden"));
	}

	[Fact]
	public void M8_BackFromALevelOpensItsChapter()
	{
		Restart();
		// The value 2 makes the menu open on chapter 2. The menu then resets it to 0 and skips
		// signing in.
		PlayerPrefs.SetInt("completed", 2);
		Start();
		Assert.Contains("CHAPTER 2", Drawn);
		Assert.Equal(0, PlayerPrefs.GetInt("completed"));
		Assert.Equal(0, Printed("signed in"));
	}

	[Fact]
	public void M9_OnlyAReportedPurchaseRemovesAdsAndOpensEveryMadeChapter()
	{
		Start();
		Tap("play");
		Tap("donate");
		Assert.Equal(1, Printed("Purchase failed"));
		// A purchase with any other SKU leaves donate at 0.
		OpenIABEventManager.purchaseSucceededEvent(new Purchase { Sku = "another" });
		Assert.Equal(0, PlayerPrefs.GetInt("donate"));
		OpenIABEventManager.purchaseSucceededEvent(new Purchase { Sku = mainmenu.SKU });
		Assert.Equal(1, PlayerPrefs.GetInt("donate"));
		// The next frame redraws chapter select with both chapters open and no donate button.
		Host.Frame(1 / 60f);
		Assert.Equal(2, Count("bg"));
		Assert.Equal(0, Count("donate"));
		Tap("bg", 2);
		Assert.Contains("CHAPTER 2", Drawn);
		Assert.Equal(15, Count("bg"));
		Run(2);
		Assert.Equal(0, Printed("Ads: banner at the Top"));
	}
}
