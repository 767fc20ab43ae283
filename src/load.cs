/*
 * Drives the loading scene. Start logs the screen, makes sure time runs, and begins an async load
 * of the scene index held in loadlevelnumber. Update then mirrors the load progress into the bar.
 */
using UnityEngine;
using System.Collections;

public class load : MonoBehaviour {

	public dfProgressBar loadingbar;

	private AsyncOperation asyn;



	public static int loadlevelnumber;
	// Use this for initialization
	void Start ()
	{

		if(GoogleAnalytics.instance)
			
		{
			
			GoogleAnalytics.instance.LogScreen("loading");
			
		}


		Time.timeScale=1; 

		StartCoroutine(loadlevel(loadlevelnumber));
	
	}

	IEnumerator loadlevel(int levelindex)
	{
		asyn=Application.LoadLevelAsync(levelindex);
		
		yield return asyn;


	}
	
	// Update is called once per frame
	void Update ()
	{
		// asyn stays null until the coroutine starts the load.
		if(asyn!=null)

		{
			loadingbar.Value=asyn.progress;

			Debug.Log("loadingbar; " + loadingbar.Value);
		}

	}
}
