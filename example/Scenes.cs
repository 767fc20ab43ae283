// The game's three scenes by build index, built in code as Unity's scene files would hold them:
// each object named as the scripts name it, with its tags, components and inspector links.
using UnityEngine;

public static class Scenes
{
	public static void Load()
	{
		UnityPlayer.scenes = new System.Action[] { menu, loading, game };
		Application.LoadLevel(0);
		UnityPlayer.Frame();
	}

	// A new object carrying T, under parent.
	static T add<T>(string name, string tag = "Untagged", Component parent = null) where T : Component, new()
	{
		var thing = new GameObject(name) { tag = tag };
		thing.transform.parent = parent?.transform;
		return thing.AddComponent<T>();
	}

	// Fills the inspector field of that name.
	static void link(object script, string name, object value) => script.GetType().GetField(name).SetValue(script, value);

	// The script's panels; only the first is shown.
	static void panels(object script, string names)
	{
		foreach (var name in names.Split(' '))
		{
			var panel = add<dfPanel>(name);
			panel.gameObject.SetActive(names.StartsWith(name + " "));
			link(script, name, panel);
		}
	}

	// 0: the menu; each button's click is bound to mainscript.OnClick, the volume bar to ProgressBarEvents.
	static void menu()
	{
		var menu = add<mainscript>("menu");
		menu.buttonclick = add<AudioSource>("buttonclick").gameObject;
		panels(menu, "main selectpanel optionpanel quitpanel brief");
		foreach (var (panel, names) in new[] { (menu.main, "play option exit moregames rateus dear lion sniper"), (menu.selectpanel, "1 2 3 4 5 6 7 8 back1"), (menu.brief, "play2"), (menu.optionpanel, "back"), (menu.quitpanel, "yes no") })
			foreach (var name in names.Split(' '))
				add<dfControl>(name, "Untagged", panel).Click += menu.OnClick;
		var volume = add<dfProgressBar>("volume", "Untagged", menu.optionpanel);
		volume.ValueChanged += volume.gameObject.AddComponent<ProgressBarEvents>().OnValueChanged;
	}

	// 1: loading
	static void loading()
	{
		add<load>("load").loadingbar = add<dfProgressBar>("loadingbar");
		add<GoogleAnalytics>("GoogleAnalytics");
	}

	// 2: the game scene of every level
	static void game()
	{
		var level = add<levels>("levels");
		void things<T>(string names, string tag) where T : Component, new()
		{
			foreach (var name in names.Split(' '))
			{
				var thing = add<T>(name, tag).gameObject;
				thing.AddComponent<Collider>();
				link(level, name, thing);
			}
		}
		things<NewBearAi>("bear1 bear2 bear3", "Animals");
		things<NewBearAi>("gainda1 gainda2", "animal2");
		things<NewBearAi>("lion1 lion2 lion3", "animal3");
		things<NewBearAi>("hippo1 hippo2", "animal4");
		things<eyedetection>("man man2 man3", "Enemy");
		things<pickcoin>("coin1 coin2 coin3 coin4 coin5 diamond1 diamond2 diamond3 diamond4 diamond5", "Untagged");
		panels(level, "mainpanel levelcomplete gameover");
		foreach (var (name, tag) in new[] { ("bearlabel", "Bear"), ("time", "time"), ("lionlabel", "lion"), ("manlabel", "man"), ("scorelabel", "Untagged"), ("gaindalabel", "Untagged"), ("hippolabel", "Untagged") })
			link(level, name, add<dfLabel>(name, tag, level.mainpanel));
		level.sound = add<AudioSource>("sound").gameObject;
		add<AudioSource>("coinsound", "coinsound");
		var player = add<Animator>("player", "Player");
		player.gameObject.AddComponent<Collider>();
		add<oswordpick>("sword", "Untagged", player).gameObject.AddComponent<Collider>();
	}
}
