// Stand-in for the Unity engine, which can't be had here: only the members that the game's scripts
// and the example call, and UnityPlayer, a plain frame loop in place of Unity's player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string label;

		internal bool destroyed;

		public virtual string name { get => label; set => label = value; }

		// A destroyed object counts as false, as in Unity.
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		// Takes effect at the end of the frame.
		public static void Destroy(Object o) => UnityPlayer.doomed.Add(o);

		public static T[] FindObjectsOfType<T>() where T : Object => UnityPlayer.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public readonly Transform transform;

		internal bool active = true;

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			UnityPlayer.objects.Add(this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => active = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var part = new T { gameObject = this };
			components.Add(part);
			(part as MonoBehaviour)?.Send("Awake");
			return part;
		}

		// Calls the method on every script of the object, private ones too.
		public void SendMessage(string methodName, object value)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				script.Send(methodName, value);
		}

		public static GameObject Find(string name) => UnityPlayer.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => UnityPlayer.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Transform parent;

		public Transform root => parent == null ? this : parent.root;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs to the first yield now; UnityPlayer resumes it after Update.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				UnityPlayer.Wait(this, routine);
		}

		internal void Send(string method, params object[] args) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
	}

	public class Collider : Component { }

	public class Animator : Component
	{
		readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

		public bool GetBool(string name) => flags.GetValueOrDefault(name);

		public void SetBool(string name, bool value) => flags[name] = value;
	}

	// No speaker here: it prints what plays, and at what volume.
	public class AudioSource : Component
	{
		float level = 1;

		bool playing;

		public float volume
		{
			get => level;
			set { level = value; if (playing) Debug.Log(name + " volume " + value); }
		}

		public void Play()
		{
			playing = true;
			Debug.Log(name + " plays at volume " + level);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AsyncOperation
	{
		internal int scene;

		public float progress { get; internal set; }

		public bool isDone { get; internal set; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	// Kept in memory; Save writes them to a file in the working folder, read back at the next start.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static readonly Dictionary<string, int> values = File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();

		public static int GetInt(string key) => values.GetValueOrDefault(key);

		public static void SetInt(string key, int value) => values[key] = value;

		public static void Save() => File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
	}

	public static class Application
	{
		// False once Quit is called; the host then ends.
		public static bool isPlaying = true;

		public static void LoadLevel(int index) => UnityPlayer.next = index;

		public static AsyncOperation LoadLevelAsync(int index) => UnityPlayer.loading = new AsyncOperation { scene = index };

		public static void Quit()
		{
			PlayerPrefs.Save();
			isPlaying = false;
		}

		// Opens nothing here.
		public static void OpenURL(string url) => Debug.Log("open " + url);
	}

	/// <summary>
	/// Unity's player: the scenes by build index, and the frame loop that starts and updates the
	/// scripts, resumes their coroutines, destroys objects and switches scenes.
	/// </summary>
	public static class UnityPlayer
	{
		// The build settings: what builds each scene, by build index.
		public static Action[] scenes;

		// One frame's time, in seconds.
		public const float step = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<Object> doomed = new List<Object>();

		static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame, float due)> routines = new List<(MonoBehaviour, IEnumerator, int, float)>();

		internal static AsyncOperation loading;

		internal static int next = -1;

		static int frame;

		static float time;

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / step); i++)
				Frame();
		}

		internal static void Wait(MonoBehaviour owner, IEnumerator routine) =>
			routines.Add((owner, routine, frame, time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));

		public static void Frame()
		{
			frame++;
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			if (loading != null && (loading.progress = Math.Min(1, loading.progress + 0.25f)) == 1)
			{
				loading.isDone = true;
				next = loading.scene;
			}
			var scripts = Object.FindObjectsOfType<MonoBehaviour>().Where(m => m.enabled).ToList();
			foreach (var script in scripts.Where(m => !m.started))
			{
				script.started = true;
				script.Send("Start");
			}
			foreach (var script in scripts)
				script.Send("Update");
			// null waits a frame, WaitForSeconds that much game time, an AsyncOperation till it is done
			foreach (var r in routines.ToList())
				if (r.frame < frame && (r.routine.Current is AsyncOperation op ? op.isDone : time >= r.due))
				{
					routines.Remove(r);
					if (r.owner && r.routine.MoveNext())
						Wait(r.owner, r.routine);
				}
			doomed.ForEach(o => o.destroyed = true);
			doomed.Clear();
			if (next >= 0)
				objects.ForEach(g => g.destroyed = true);
			foreach (var g in objects.Where(dead).ToList())
			{
				objects.Remove(g);
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			if (next < 0)
				return;
			routines.Clear();
			loading = null;
			var scene = next;
			next = -1;
			scenes[scene]();
		}

		static bool dead(GameObject g) => g.destroyed || (g.transform.parent != null && dead(g.transform.parent.gameObject));
	}
}
