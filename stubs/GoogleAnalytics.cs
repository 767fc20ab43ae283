// Stand-in for the Google Analytics plug-in: no server is reached; it prints the screen it logs.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake()
	{
		instance = this;
	}

	public void LogScreen(string title)
	{
		Debug.Log("analytics screen " + title);
	}
}
