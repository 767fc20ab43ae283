// The start: loads the menu scene and reads commands, one a line, until "quit" or the end of input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Load();
		Show();
		string line;
		while (Application.isPlaying && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Do(line);
		Application.Quit();
	}

	// One command, then a frame, then what the screen shows.
	public static void Do(string line)
	{
		var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Concat(new[] { "", "" }).ToArray();
		var thing = GameObject.Find(word[1]);
		var player = GameObject.FindGameObjectWithTag("Player");
		bool number = float.TryParse(word[word[0] == "wait" ? 1 : 2], NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
		if (word[0] == "wait" && number)
			UnityPlayer.Run(value);
		else if (word[0] is "click" or "drag" or "touch" && !thing || word[0] is "sword" or "touch" && !player)
			Console.WriteLine((word[0] == "sword" ? "the player" : word[1]) + " is not shown");
		else if (word[0] == "click" && thing.GetComponent<dfControl>() is dfControl control)
			control.DoClick();
		else if (word[0] == "drag" && number && thing.GetComponent<dfProgressBar>() is dfProgressBar bar)
			bar.Value = value;
		else if (word[0] == "sword" && word[1] is "on" or "off")
			player.GetComponent<Animator>().SetBool("Sword", word[1] == "on");
		else if (word[0] == "touch" && thing.GetComponent<Collider>() is Collider collider)
		{
			// Unity's OnTriggerEnter both ways: the sword meets NAME, NAME meets the player.
			GameObject.Find("sword").SendMessage("OnTriggerEnter", collider);
			thing.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		}
		else
			Console.WriteLine("unknown command: " + line);
		if (word[0] != "wait" || !number)
			UnityPlayer.Frame();
		Show();
	}

	// The panels shown and the enabled labels with their texts.
	static void Show()
	{
		var panels = UnityEngine.Object.FindObjectsOfType<dfPanel>().Select(panel => panel.name);
		var labels = UnityEngine.Object.FindObjectsOfType<dfLabel>().Where(label => label.enabled).Select(label => label.name + " " + label.Text);
		Console.WriteLine("shows: " + string.Join(", ", panels.Concat(labels)));
	}
}
