/*
 * Drives the game through Program.Do with the example's commands and judges it only by what
 * reaches the console: run swaps Console.Out for a fresh writer, and the helpers pick out the
 * "shows: " lines and count other lines by prefix. Each test first rebuilds the scenes with
 * Scenes.Load, directly or through play, and sets any static counters, flags or prefs it checks
 * beforehand, because scripts and UnityPlayer keep their state in statics across tests.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, as in Unity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of the game through the example's scenes, fed the example's commands.
public class jobs
{
	// What the commands printed.
	static string run(params string[] commands)
	{
		// A new writer per call means the text returned holds only these commands' output,
		// Debug.Log lines included.
		var output = new StringWriter();
		Console.SetOut(output);
		foreach (var command in commands)
			Program.Do(command);
		return output.ToString();
	}

	// What each command left on the screen.
	static string[] screens(string said) => said.Split('\n').Where(line => line.StartsWith("shows: ")).Select(line => line[7..]).ToArray();

	/// <summary>
	/// The state after the final command; it throws if no command printed a screen.
	/// </summary>
	static string screen(string said) => screens(said).Last();

	/// <summary>
	/// Prefix matching lets "buttonclick plays" count every "buttonclick plays at volume 1" line.
	/// </summary>
	static int count(string said, string start) => said.Split('\n').Count(line => line.StartsWith(start));

	// The menu, then a second of the level's game scene.
	static string play(int level)
	{
		Scenes.Load();
		// UnityPlayer.Run turns "wait 1" into Math.Round(1 / 0.02) = 50 frames, far more than the
		// four frames the loading bar needs to reach 1 in steps of 0.25 and switch scenes.
		return run("click play", "click " + level, "click play2", "wait 1");
	}

	[Fact]
	public void menu_navigation()
	{
		Scenes.Load();
		AdmobAd.Instance().LoadInterstitialAd(true);
		// Zero here makes the check of 1 below show that the menu set it back.
		Time.timeScale = 0;
		var said = run("click play", "click back1", "click option", "click back", "click exit", "click no", "click exit", "click yes");
		Assert.Equal(new[] { "selectpanel", "main", "optionpanel", "main", "quitpanel", "main", "quitpanel", "quitpanel" }, screens(said));
		Assert.Equal(2, count(said, "interstitial shown"));
		Assert.Equal(2, count(said, "interstitial loaded"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(8, count(said, "buttonclick plays"));
		Assert.False(Application.isPlaying);
		// Quit cleared this static flag; setting it back keeps the next test from starting with it
		// false.
		Application.isPlaying = true;
	}

	[Fact]
	public void level_choice_resets_the_counters_and_shows_the_brief()
	{
		Scenes.Load();
		AdmobAd.Instance().LoadInterstitialAd(true);
		levels.bearkill = levels.gaindakill = levels.lionkill = levels.hippokill = levels.mankill = levels.scoreup = 1;
		Time.timeScale = 0;
		PlayerPrefs.SetInt("level", 7);
		// Deleting the file means the check below can only see a Save made by these two clicks.
		File.Delete("PlayerPrefs.txt");
		var said = run("click play", "click 6");
		Assert.Equal(new[] { 6, 0, 0, 0, 0, 0, 0 }, new[] { levels.currentlevel, levels.bearkill, levels.gaindakill, levels.lionkill, levels.hippokill, levels.mankill, levels.scoreup });
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("level=7", File.ReadAllText("PlayerPrefs.txt").Trim());
		Assert.Equal("brief", screen(said));
		Assert.Equal(1, count(said, "interstitial shown"));
		Assert.Equal(1, count(said, "interstitial loaded"));
	}

	[Fact]
	public void starting_a_level_loads_the_game_scene_set_up_for_it()
	{
		var said = play(4);
		Assert.Contains("analytics screen loading", said);
		Assert.Contains("loadingbar; 0\nloadingbar; 0.25\nloadingbar; 0.5\nloadingbar; 0.75\nloadingbar; 1\n", said);
		// Find skips these because Frame drops destroyed objects from UnityPlayer's list at the
		// end of the frame.
		Assert.All(new[] { "man", "hippo1", "hippo2", "diamond3", "diamond4" }, name => Assert.Null(GameObject.Find(name)));
		Assert.NotNull(GameObject.Find("man2"));
		Assert.Equal("mainpanel, bearlabel 0, time 4 : 29, lionlabel 0, manlabel 0, scorelabel 0, gaindalabel 0, hippolabel ", screen(said));
		Assert.Contains("sound plays", said);
		Assert.All(UnityEngine.Object.FindObjectsOfType<AudioSource>(), sound => Assert.Equal(ProgressBarEvents.volumevalue, sound.volume));
	}

	// Each level's clock and goal: not passed with any one count short of it, passed once it is met.
	[Theory]
	[InlineData(1, "2 : 49", 1, 0, 1, 0)]
	[InlineData(2, "3 : 49", 2, 0, 1, 0)]
	[InlineData(3, "3 : 49", 1, 1, 1, 20)]
	[InlineData(4, "4 : 29", 1, 2, 1, 20)]
	[InlineData(5, "4 : 59", 1, 2, 2, 30)]
	[InlineData(6, "5 : 59", 2, 3, 0, 40)]
	[InlineData(7, "5 : 59", 1, 2, 0, 50)]
	[InlineData(8, "5 : 59", 1, 2, 1, 60)]
	public void each_level_has_its_clock_and_goal(int level, string clock, int bear, int lion, int man, int score)
	{
		PlayerPrefs.SetInt("level", 0);
		levels.bearkill = levels.lionkill = levels.mankill = levels.scoreup = 0;
		levels.currentlevel = level;
		Scenes.Load();
		// Scenes.Load already ran the menu's frame; of Run's two frames, the first builds the game
		// scene at its end, and the second runs its Start and Update.
		Application.LoadLevel(2);
		UnityPlayer.Run(0.04f);
		Assert.Equal(clock, GameObject.Find("time").GetComponent<dfLabel>().Text);
		int[] goal = { bear, lion, man, score };
		// Ascending order puts 4, nothing short, last. Level 3's goal {1, 1, 1, 20} runs all five
		// cases, and shortOf 1 sets the counts to {1, 0, 1, 20}.
		foreach (int shortOf in new[] { 0, 1, 2, 3, 4 }.Where(i => i == 4 || goal[i] > 0))
		{
			var counts = goal.Select((n, i) => i == shortOf ? n - 1 : n).ToArray();
			(levels.bearkill, levels.lionkill, levels.mankill, levels.scoreup) = (counts[0], counts[1], counts[2], counts[3]);
			// One frame is what lets the scene's scripts see the new counts.
			UnityPlayer.Frame();
			Assert.Equal(shortOf == 4 ? level + 1 : 0, PlayerPrefs.GetInt("level"));
		}
	}

	[Fact]
	public void a_sword_kill_is_counted_by_tag_only_with_the_flag_on()
	{
		play(3);
		run("sword off", "touch bear1");
		Assert.Equal(0, levels.bearkill);
		// every level removes the hippos, so a bear stands in for one
		GameObject.Find("bear2").tag = "animal4";
		// Each touch sends OnTriggerEnter to the sword with the target's collider and to the
		// target with the player's.
		var said = run("sword on", "touch bear1", "touch gainda1", "touch lion1", "touch bear2", "touch man");
		Assert.Equal(new[] { 1, 1, 1, 1, 1 }, new[] { levels.bearkill, levels.gaindakill, levels.lionkill, levels.hippokill, levels.mankill });
		Assert.All(new[] { "bear1", "gainda1", "lion1", "bear2", "man" }, name => Assert.Null(GameObject.Find(name)));
		Assert.All(new[] { "bearlabel 1", "gaindalabel 1", "lionlabel 1", "manlabel 1" }, label => Assert.Contains(label, screen(said)));
	}

	[Fact]
	public void a_coin_scores_ten_for_the_player_only()
	{
		play(3);
		// A bear's collider reaches the coin first, so the score of exactly 10 below shows that it
		// counted nothing.
		GameObject.Find("coin2").SendMessage("OnTriggerEnter", GameObject.Find("bear1").GetComponent<Collider>());
		var said = run("touch coin2");
		Assert.Equal(10, levels.scoreup);
		Assert.Contains("scorelabel 10", screen(said));
		Assert.Contains("coinsound plays", said);
		Assert.Null(GameObject.Find("coin2"));
	}

	[Fact]
	public void a_passed_level_saves_progress_at_once_never_lower_and_shows_the_panel_two_seconds_later()
	{
		PlayerPrefs.SetInt("level", 1);
		play(1);
		run("sword on", "touch bear1", "touch man");
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		// 1.9 seconds is 95 frames and 0.2 more makes 105, so the panel appears between the two
		// waits.
		Assert.StartsWith("mainpanel,", screen(run("wait 1.9")));
		Assert.Equal("levelcomplete", screen(run("wait 0.2")));
		// the clock running out after the pass fails nothing
		Assert.Equal("levelcomplete", screen(run("wait 170")));
		// Stored progress above the passed level's next must stay as it is.
		PlayerPrefs.SetInt("level", 5);
		play(1);
		run("sword on", "touch bear1", "touch man");
		Assert.Equal(5, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void the_clock_counts_down_to_game_over_and_a_called_fail_ends_the_level_too()
	{
		PlayerPrefs.SetInt("level", 1);
		Assert.Contains("time 2 : 49", screen(play(1)));
		// 169.5 seconds is 8475 frames.
		Assert.Contains("time 0 : 0", screen(run("wait 169.5")));
		Assert.Equal("gameover", screen(run("wait 0.7")));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		// the goal met after the fail passes nothing
		Assert.Equal("gameover", screen(run("sword on", "touch bear1", "touch man", "wait 3")));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		play(1);
		// The game scene holds one levels object, so the first found is the one running.
		UnityEngine.Object.FindObjectsOfType<levels>()[0].startlevelfailcouroutine();
		Assert.StartsWith("mainpanel,", screen(run("wait 0.9")));
		Assert.Equal("gameover", screen(run("wait 0.2")));
	}

	[Fact]
	public void store_links_open_their_own_addresses()
	{
		Scenes.Load();
		var said = run("click moregames", "click rateus", "click dear", "click lion", "click sniper");
		// Five distinct lines under the store prefix mean each button opened an address of its
		// own.
		Assert.Equal(5, said.Split('\n').Where(line => line.StartsWith("open https://play.google.com/store/apps/")).Distinct().Count());
	}

	[Fact]
	public void the_volume_bar_sets_the_next_levels_sounds()
	{
		// The value is static; resetting it keeps an earlier test's drag out of this one.
		ProgressBarEvents.volumevalue = 1;
		Scenes.Load();
		// The bar is a child of optionpanel, and Find only sees objects active in the hierarchy,
		// so the panel has to be open for the drag to find it.
		run("click option", "drag volume 0.25", "click back");
		Assert.Equal(0.25f, ProgressBarEvents.volumevalue);
		// AudioSource logs a volume change only while it plays, so this line shows the volume was
		// set after the sound started.
		Assert.Contains("sound volume 0.25", run("click play", "click 2", "click play2", "wait 1"));
		Assert.All(UnityEngine.Object.FindObjectsOfType<AudioSource>(), sound => Assert.Equal(0.25f, sound.volume));
	}
}
