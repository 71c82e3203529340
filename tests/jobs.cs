// The game's jobs, played on the example's scenes with the stand-in engine's mouse and frames. The engine is
// global, so the tests run one at a time, each from cleared PlayerPrefs.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class jobs {

	/// <summary>
	/// A negative coins value leaves "remainingcoins" unset, so the scene's own default shows; 0 or
	/// more seeds the balance before the scene starts. The short wait lets the scene's first frames
	/// run before any click.
	/// </summary>
	static void play(string scene, int coins = -1){
		PlayerPrefs.DeleteAll();
		if (coins >= 0)
			PlayerPrefs.SetInt("remainingcoins", coins);
		host.start(scene);
		host.wait(0.1f);
	}

	static string scene => Application.loadedLevelName;
	static int coins => PlayerPrefs.GetInt("remainingcoins");
	static GameObject find(string name) => GameObject.Find(name);
	static string text(string name) => find(name).GetComponent<TextMesh>().text;
	/// <summary>
	/// A bet or buy button counts as dimmed when its sprite alpha is below 1.
	/// </summary>
	static bool dimmed(string name) => find(name).GetComponent<SpriteRenderer>().color.a < 1;

	/// <summary>
	/// A round is still running only while the slots scene is loaded and the score is unchanged; a
	/// payout or scene change ends it.
	/// </summary>
	static bool round(int score) => scene == "SlotsMachine" && numberchecking2.score == score;
	/// <summary>
	/// The countdown labels are numbered from 1, so reel 0 reads countdown1.
	/// </summary>
	static string countdown(int k) => text("countdown" + (k + 1));

	// Runs frames until the condition holds, for at most the given seconds.
	static void until(Func<bool> done, float seconds){
		// Runs at 30 frames per second, so 4 seconds allows at most 120 frames. The condition is
		// checked before each frame, so it can return with no frame run.
		for (int i = 0; i < seconds * 30 && !done(); i++)
			Engine.Frame();
	}

	// Drags the nearest fruit of the target's kind on reel k onto its pay line and keeps it there until the
	// reel's countdown shows or the round's score changes.
	static void place(int k, int score){
		// These are the x positions of reels 0, 1 and 2.
		float x = new[] { -2.82f, 0, 2.82f }[k];
		// Among the fruits (objects with sphere colliders) on this reel that carry the current
		// target tag, this picks the one whose y is closest to 18.5.
		Transform fruit = UnityEngine.Object.FindObjectsOfType<SphereCollider>().Select(c => c.transform).Where(t => t.tag == "" + spritearray.tagg && Math.Abs(t.position.x - x) < 0.1f).OrderBy(t => Math.Abs(t.position.y - 18.5f)).First();
		// Drag coordinates sit 18.5 below the fruit's world y, so dragging to y 0 brings the fruit
		// to world height 18.5.
		host.drag(x, fruit.position.y - 18.5f, x, 0);
		// Waits up to 4 seconds for either the reel's countdown to appear or the round to end.
		until(() => !round(score) || countdown(k) != "", 4);
	}

	// Plays the reels whose countdowns are off, as a player would, until three countdowns at once change the
	// score (a fruit of a new target kind already on a line may start a countdown by itself).
	static void countdowns(){
		int score = numberchecking2.score;
		// Cycles reels 0, 1, 2, 0 and so on. Each pass either places a fruit on an idle reel or
		// lets a frame run, until the score moves or the scene leaves.
		for (int k = 0; round(score); k = (k + 1) % 3)
			if (countdown(k) == "")
				place(k, score);
			else
				Engine.Frame();
	}

	[Fact]
	public void menu_gives_100_coins_at_first_and_play_opens_betting(){
		play(null);
		Assert.Equal(100, coins);
		// A click at (0, 1) hits the play button.
		host.click(0, 1);
		Assert.Equal("bettingscenee", scene);
	}

	[Fact]
	public void menu_keeps_coins_opens_the_shop_and_turns_on_a_360(){
		play(null, 30);
		Assert.Equal(30, coins);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		host.click(0, -1);
		Assert.Equal("buy coins scene", scene);
		SystemInfo.deviceModel = "Watch 360";
		play(null);
		// The model is set back at once so later tests start the menu in portrait.
		SystemInfo.deviceModel = "stand-in";
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
		Screen.orientation = ScreenOrientation.Portrait;
	}

	[Fact]
	public void betting_takes_a_covered_bet_and_opens_the_slots(){
		play("bettingscenee", 100);
		Assert.Equal("100", text("totalcoins"));
		Assert.False(dimmed("$100"));
		host.click(3, 0);
		// Betting all 100 coins leaves 0.
		Assert.Equal(0, coins);
		Assert.Equal(100, Playbutton.betvalue);
		Assert.Equal("SlotsMachine", scene);
	}

	[Fact]
	public void betting_refuses_and_dims_a_bet_the_coins_cannot_cover_and_leaves_by_menu_or_buy(){
		play("bettingscenee", 60);
		Assert.True(dimmed("$100"));
		Assert.False(dimmed("$50"));
		host.click(3, 0);
		Assert.Equal(60, coins);
		Assert.Equal("bettingscenee", scene);
		host.click(-2, -3);
		Assert.Equal("menu", scene);
		play("bettingscenee", 60);
		host.click(2, -3);
		Assert.Equal("buy coins scene", scene);
	}

	[Fact]
	public void slot_round_gives_points_and_time_for_three_countdowns(){
		play("bettingscenee", 100);
		host.click(0, 0);
		int start = Time.frameCount;
		float light = find("lights").GetComponent<SpriteRenderer>().color.a;
		host.wait(1);
		Assert.NotEqual(light, find("lights").GetComponent<SpriteRenderer>().color.a);
		// Places reel 0 first to check that a countdown of two digits, 00 to 19, starts and that
		// the reel is frozen.
		place(0, 0);
		Assert.Matches("^[01][0-9]$", countdown(0));
		host.wait(0.1f);
		Assert.Equal(RigidbodyConstraints.FreezeAll, find("reel1").GetComponent<Rigidbody>().constraints);
		countdowns();
		Assert.Equal("", countdown(0) + countdown(1) + countdown(2));
		Engine.Frame();
		Assert.Equal("5", text("score"));
		string[] shown = text("maintimer").Split(':');
		// The timer starts near 80 seconds and counts down at 30 frames per second. Example: after
		// 300 frames the shown seconds must fall between 69 and 70.
		Assert.InRange(int.Parse(shown[0]) * 60 + int.Parse(shown[1]), 79 - (Time.frameCount - start) / 30, 80 - (Time.frameCount - start) / 30);
		Assert.True(find("background").transform.eulerAngles.z < 0);
		Assert.Equal("SlotsMachine", scene);
	}

	[Fact]
	public void slot_round_pays_three_times_the_bet_only_once_the_score_passes_it(){
		play("bettingscenee", 100);
		// This bet is 10 coins, leaving 90.
		host.click(-3, 0);
		countdowns();
		countdowns();
		// Two rounds of 5 points give 10, which only equals the bet, so nothing is paid yet.
		Assert.Equal("10", text("score"));
		Assert.Equal(90, coins);
		countdowns();
		// The third round reaches 15, which passes 10, so three times the bet (30) is paid: 90 +
		// 30 = 120.
		Assert.Equal(120, coins);
		Assert.Equal("bettingscenee", scene);
	}

	[Fact]
	public void main_timer_end_opens_exit_scene_showing_the_score(){
		play("bettingscenee", 100);
		host.click(0, 0);
		int start = Time.frameCount;
		countdowns();
		until(() => scene != "SlotsMachine", 90);
		// Allows half a second either side of the 80-second round.
		Assert.InRange((Time.frameCount - start) / 30f, 79.5f, 80.5f);
		Assert.Equal("ExitScene", scene);
		Engine.Frame();
		Assert.Equal("5", text("score"));
	}

	[Fact]
	public void coin_pack_is_unpaid_until_the_phone_answers_for_it(){
		play("buy coins scene", 100);
		Assert.Equal("100", text("Items0text1"));
		Assert.Equal("$3.99", text("Items1text2"));
		Assert.Equal(20, find("Coins 2").transform.position.x);
		host.click(0, -2.5f);
		Assert.Equal(100, coins);
		// The phone's answer is called directly. An unknown or unmatched id such as coins_500
		// leaves the balance at 100.
		find("callbacks").GetComponent<AllTheCoinsScreenCallbacks>().buycoinsonphone("coins_500");
		Assert.Equal(100, coins);
		find("callbacks").GetComponent<AllTheCoinsScreenCallbacks>().buycoinsonphone("coins_100");
		Assert.Equal(200, coins);
		Assert.Equal("200", text("coins"));
	}

	[Fact]
	public void coin_shop_pages_and_returns_to_betting_from_either_end(){
		play("buy coins scene", 100);
		Assert.Equal("cross", find("back-arrow").GetComponent<SpriteRenderer>().sprite.name);
		host.click(-4, -4);
		host.wait(0.1f);
		Assert.Equal("bettingscenee", scene);
		play("buy coins scene", 100);
		for (int i = 0; i < 2; i++){
			host.click(4, -4);
			// Four seconds lets each camera slide finish before the next click.
			host.wait(4);
		}
		Assert.Equal(20, Camera.main.transform.position.x, 1);
		Assert.Equal("cross", find("next-arrow").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("back-arrow", find("back-arrow").GetComponent<SpriteRenderer>().sprite.name);
		host.click(4, -4);
		host.wait(0.1f);
		Assert.Equal("bettingscenee", scene);
	}

	[Fact]
	public void main_store_sets_coins_pages_and_opens_the_options(){
		play("main store scene", 30);
		Assert.Equal(30, coins);
		play("main store scene");
		Assert.Equal(2000000, coins);
		host.click(4, -4);
		host.wait(4);
		// One page forward moves the camera from 0 to 10.
		Assert.Equal(10, Camera.main.transform.position.x, 1);
		// A click on the first page's item after paging does not leave the scene.
		host.click(0, 0);
		Assert.Equal("main store scene", scene);
		host.click(-4, -4);
		host.wait(4);
		host.click(0, 0);
		Assert.Equal("generic options scene", scene);
	}

	[Fact]
	public void options_lay_out_page_and_log_the_first_click(){
		play("generic options scene");
		Assert.Equal(10, find("Item1").transform.position.x);
		Assert.Equal("New reels", text("Items1text2"));
		StringWriter log = new StringWriter();
		TextWriter output = Console.Out;
		// The item's log line is caught from Console.Out, which is restored before the assert.
		Console.SetOut(log);
		host.click(0, 0);
		Console.SetOut(output);
		Assert.Contains("clicked on first item from func", log.ToString());
		host.click(4, -4);
		host.wait(4);
		Assert.Equal(10, Camera.main.transform.position.x, 1);
	}

	// The other arrow, tapped while the camera still slides to the last page, is let go; the arrows still page.
	[Fact]
	public void arrows_finish_a_page_move_before_the_other_arrow(){
		foreach (string from in new[] { "buy coins scene", "generic options scene", "main store scene", "generic items scene" }){
			play(from, 100);
			host.click(4, -4);
			host.wait(4);
			host.click(4, -4);
			// Half a second is mid-slide, so the back click that follows must be dropped.
			host.wait(0.5f);
			host.click(-4, -4);
			host.wait(4);
			// The camera still reached page 20, which shows the back tap was ignored.
			Assert.Equal(20, Camera.main.transform.position.x, 0);
			host.click(-4, -4);
			host.wait(4);
			Assert.Equal(10, Camera.main.transform.position.x, 0);
		}
	}

	[Fact]
	public void coins_plus_icon_opens_the_coin_shop(){
		foreach (string from in new[] { "main store scene", "generic options scene", "generic items scene" }){
			play(from);
			host.click(4, 4);
			Assert.Equal("buy coins scene", scene);
		}
	}

	[Fact]
	public void item_shop_sells_a_one_time_item_once_and_a_rebuyable_one_again(){
		play("generic items scene", 500);
		Assert.Equal("Hat", text("Items0text1"));
		Assert.Equal("500", text("coins"));
		// Item 0 costs 50, so 500 becomes 450. Its bought flag is stored under the button's name.
		host.click(0, -2.5f);
		Assert.Equal(450, coins);
		Assert.Equal("450", text("coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Buy 0 generic items scene"));
		Assert.True(dimmed("Buy 0 generic items scene"));
		host.click(0, -2.5f);
		Assert.Equal(450, coins);
		host.click(4, -4);
		host.wait(4);
		host.click(0, -2.5f);
		// Item 1 can be bought again: two buys of 20 take 450 to 410.
		host.click(0, -2.5f);
		Assert.Equal(410, coins);
		Assert.False(dimmed("Buy 1 generic items scene"));
		play("generic items scene", 50);
		// With exactly 50 coins the buy still goes through and leaves 0.
		host.click(0, -2.5f);
		Assert.Equal("0", text("coins"));
	}

	[Fact]
	public void item_shop_keeps_a_one_time_item_bought_on_a_later_visit(){
		play("generic items scene", 500);
		host.click(0, -2.5f);
		host.click(4, -4);
		host.wait(4);
		host.click(0, -2.5f);
		// The scene is restarted without clearing PlayerPrefs, so the earlier purchases must carry
		// over.
		host.start("generic items scene");
		host.wait(0.1f);
		Assert.True(dimmed("Buy 0 generic items scene"));
		Assert.False(find("Buy 0 generic items scene").GetComponent<BoxCollider>().enabled);
		Assert.False(dimmed("Buy 1 generic items scene"));
		Assert.True(find("Buy 1 generic items scene").GetComponent<BoxCollider>().enabled);
	}
}
