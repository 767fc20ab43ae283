/*
 * Runs one level of a single shared game scene, chosen by the static currentlevel. Start destroys
 * the objects that level does not use, sets its countdown and shows or hides its counter labels.
 * Update copies the static kill and score counters into labels, checks that level's goal and
 * counts the timer down. The selection menu resets these counters before play, and other scripts
 * raise them; for example, each coin pickup adds 10 to scoreup. Whichever of levelpass or
 * levelfail starts first sets its flag, and that flag makes the other give up.
 */
using UnityEngine;

using System.Collections;

public class levels : MonoBehaviour
{
	
	public GameObject bear1,bear2,bear3; // for sequence of bears
	
	public GameObject gainda1,gainda2; // for gainda
	
	public GameObject lion1,lion2,lion3 ; // for lion
	
	public GameObject hippo1,hippo2;
	
	public GameObject man,man2,man3 ; // for man
	
	public GameObject coin1,coin2,coin3,coin4,coin5 ; //for coins
	
	public GameObject diamond1,diamond2,diamond3,diamond4,diamond5; // for diamonds
	
	/// <summary>
	/// The counters are static, so they outlive scene loads; the menu sets them to zero when a
	/// level is chosen, and Update reads them every frame.
	/// </summary>
	public static int bearkill=0;
	
	public static int gaindakill=0;
	
	public static int lionkill=0;
	
	public static int hippokill=0;
	
	public static int mankill=0;
	
	public static int scoreup=0;
	
	public dfPanel levelcomplete;
	
	public dfPanel gameover;
	
	public dfPanel mainpanel;
	
	public dfLabel bearlabel;
	
	public dfLabel lionlabel;
	
	public dfLabel hippolabel;
	
	public dfLabel manlabel;
	
	public dfLabel scorelabel;
	
	public dfLabel gaindalabel;
	
	public dfLabel time;
	
	/// <summary>
	/// Seconds left in the level; Start replaces the inspector value for levels 1 to 8.
	/// </summary>
	public float timer;	
	
	/// <summary>
	/// Set by the selection menu before the scene loads; Start and Update both branch on it, and
	/// only values 1 to 8 have a setup or goal.
	/// </summary>
	public static int currentlevel=1;

	public GameObject sound;   // for sound of congratulations panel

	/// <summary>
	/// Becomes true after levelpass saves progress, so repeated pass coroutines from later frames
	/// do not write again.
	/// </summary>
	bool progresswritten;

	bool passed,failed; // whichever of pass and fail starts first ends the level; the other is dropped


	// Use this for initialization
	void Start ()
	{
	
		sound.GetComponent<AudioSource>().Play();
		// Labels are found by tag, so each tag must exist on exactly the intended label in the
		// scene, or GetComponent is called on the wrong object.
		bearlabel=GameObject.FindGameObjectWithTag("Bear").GetComponent<dfLabel>();

		time=GameObject.FindGameObjectWithTag("time").GetComponent<dfLabel>();
		
		lionlabel=GameObject.FindGameObjectWithTag("lion").GetComponent<dfLabel>();
	
		manlabel=GameObject.FindGameObjectWithTag("man").GetComponent<dfLabel>();
	
		// Shows the score carried in from the menu before the first Update runs.
		scorelabel.Text=scoreup.ToString();

		AudioSource[] audios=FindObjectsOfType<AudioSource>();

		foreach(AudioSource audio in audios)
		{
			// Applies the saved volume to every AudioSource present at start; sources created
			// later keep their own volume.
			audio.GetComponent<AudioSource>().volume=(ProgressBarEvents.volumevalue);
		}


		// Each level block hides or shows the lion and man labels, destroys the spawns and pickups
		// that level leaves out, and sets its time limit. For example, level 1 keeps man and man3
		// but removes man2.
		if(currentlevel==1)
		{
		
			GameObject.FindGameObjectWithTag("lion").GetComponent<dfLabel>().enabled=false;
			GameObject.FindGameObjectWithTag("man").GetComponent<dfLabel>().enabled=true;
			
			scorelabel.enabled=false;
						
			Destroy(man2);
		
			Destroy(hippo1);
		
			Destroy(hippo2);
		
			Destroy(diamond4);
		
			Destroy(diamond5);
				
			// 170 seconds shows as "2 : 50" on the clock.
			timer=170;				
		}

		if(currentlevel==2)

		{	
		
			GameObject.FindGameObjectWithTag("lion").GetComponent<dfLabel>().enabled=false;
			
			scorelabel.enabled=false;
						
			Destroy(man2);
		
			Destroy(man3);
				
			Destroy(hippo1);
				
			Destroy(hippo2);
		
			Destroy(coin1);
		
			Destroy(diamond3);
			
			timer=230;		
			
		}
		
		if(currentlevel==3)
		{

		
			GameObject.FindGameObjectWithTag("lion").GetComponent<dfLabel>().enabled=true;
			
			scorelabel.enabled=true;
						
			Destroy(bear3);
		
			Destroy(man3);
		
			Destroy(hippo1);
		
			Destroy(hippo2);
		
			Destroy(coin3);
				
			Destroy(diamond1);
		
			Destroy(diamond2);
				
			Destroy(diamond3);
			
			timer=230;
			
		}

		if(currentlevel==4)
		{
			
			GameObject.FindGameObjectWithTag("lion").GetComponent<dfLabel>().enabled=true;
					
			scorelabel.enabled=true;

			Destroy(man); 
			
			Destroy(hippo1);
			
			Destroy(hippo2);
			
			Destroy(diamond3);
			
			Destroy(diamond4);
			
			timer=270;
			
			
		}
		
		if(currentlevel==5)
		{
	
			
			GameObject.FindGameObjectWithTag("lion").GetComponent<dfLabel>().enabled=true;
			
			scorelabel.enabled=true;

			Destroy(bear2);
				
			Destroy(bear3);

			Destroy(hippo1);
			
			Destroy(hippo2);

			Destroy(diamond1);
			
			Destroy(diamond2);
			
			timer=300;
			
			
		}

		if(currentlevel==6)
		{
			
			
			GameObject.FindGameObjectWithTag("lion").GetComponent<dfLabel>().enabled=true;

			GameObject.FindGameObjectWithTag("man").GetComponent<dfLabel>().enabled=false;
			
			scorelabel.enabled=true;

			Destroy(man); 
			
			Destroy(man2);
			
			Destroy(man3);

			Destroy(hippo1); 
			
			Destroy(hippo2);
		 
			timer=360;
			
			
		}

		if(currentlevel==7)
		{
			
			
			GameObject.FindGameObjectWithTag("lion").GetComponent<dfLabel>().enabled=true;

			GameObject.FindGameObjectWithTag("man").GetComponent<dfLabel>().enabled=false;
			
			scorelabel.enabled=true;
			
			Destroy(man2);
			
			Destroy(man3);

			Destroy(hippo1); 
			
			Destroy(hippo2);
			
			timer=360;
			

			
		}

		if(currentlevel==8)
		{
			
			
			GameObject.FindGameObjectWithTag("lion").GetComponent<dfLabel>().enabled=true;

			GameObject.FindGameObjectWithTag("man").GetComponent<dfLabel>().enabled=true;


			Destroy(bear3); 
			
			Destroy(lion3);
			
			Destroy(hippo1);

			Destroy(hippo2); 
			
			Destroy(man); 
		 
			Destroy(man2); 
			
			timer=360;
			
			
		}

	}
	
	// Update is called once per frame
	void Update (){

		// Refreshing every frame keeps the labels in step with counters that other scripts change
		// at any time.
		bearlabel.Text=bearkill.ToString();

		manlabel.Text=mankill.ToString();

		gaindalabel.Text=gaindakill.ToString();

		lionlabel.Text=lionkill.ToString();

		scorelabel.Text=scoreup.ToString();
		

		// Goal checks run every frame while met, so levelpass can be started many times;
		// progresswritten keeps the saved progress from being written more than once.
		if(currentlevel==1 && bearkill>=1 && mankill>=1)
		{

			StartCoroutine(levelpass());


		}		

		if(currentlevel==2 && bearkill>=2 && mankill>=1)
		{

			StartCoroutine(levelpass());

			
		}
		
		if(currentlevel==3 && bearkill>=1&& lionkill>=1 && mankill>=1 && scoreup>=20)
		{

			StartCoroutine(levelpass());

			
		}

		if(currentlevel==4 && bearkill>=1 && lionkill>=2 && mankill>=1 && scoreup>=20)
		{

			StartCoroutine(levelpass());

			
		}
		
		if(currentlevel==5 && bearkill>=1 && mankill>=2 && lionkill>=2 && scoreup>=30)
		{

			StartCoroutine(levelpass());
			
		}

		if(currentlevel==6 && bearkill>=2 && scoreup>=40 && lionkill>=3 )
		{

			StartCoroutine(levelpass());

			
		}

		if(currentlevel==7 && bearkill>=1 && scoreup>=50&& lionkill>=2)
		{
			StartCoroutine(levelpass());			

			
		}


		if(currentlevel==8 && scoreup>=60 && lionkill>=2 && mankill >=1 && bearkill>=1 )
		{

			StartCoroutine(levelpass());

			
		}
		
		// faileur of level
		if(timer<=0)
		{
			StartCoroutine(levelfail());
	
		}
		
		
		// The timer falls at most one frame below zero and then stops, e.g. 0.01 minus 0.02 gives
		// -0.01.
		if(timer>=0)
			
		{
			
			timer-=Time.deltaTime;
		}
		
		// Minutes and seconds come from integer division and remainder, e.g. 170.4 → 170 → "2 :
		// 50"; 65 shows "1 : 5" without padding, and -0.01 truncates to "0 : 0".
		time.Text= ((int)timer/60) +  " : " + ((int)timer%60);

	}

	/// <summary>
	/// Lets other scripts or UI events end the level as failed; it uses the same guard against a
	/// pass that has already started.
	/// </summary>
	public void startlevelfailcouroutine()

	{

		StartCoroutine(levelfail());


	}

	/// <summary>
	/// Unless the level has failed, saves unlock progress at once, then shows the complete panel
	/// after a two-second delay.
	/// </summary>
	IEnumerator levelpass()
	{
		if(failed)
			yield break;

		passed=true;

		// This only raises the saved level, never lowers it. For example, playing level 3 with a
		// saved 2 stores 4, while a saved 5 stays 5. A missing key reads as 0.
		if(PlayerPrefs.GetInt("level")<=8 && !progresswritten)
		{
			
			
			if(PlayerPrefs.GetInt("level")<currentlevel+1)
				
			{

				
				PlayerPrefs.SetInt("level",currentlevel+1);
				
				progresswritten=true;
				
			}
			
		}

		// Progress is saved before this delay, so it is kept even if the scene is left during the
		// wait.
		yield return new WaitForSeconds(2.0f);

	
		Debug.Log("levelcomplete=" + bearkill );

		mainpanel.gameObject.SetActive(false);

		levelcomplete.gameObject.SetActive(true);


	}

	/// <summary>
	/// Unless the level has passed, shows the game over panel after one second; it writes no progress.
	/// </summary>
	IEnumerator levelfail()
	{
		if(passed)
			yield break;

		failed=true;
		
		// The fail panel appears after one second, compared with two for a pass.
		yield return new WaitForSeconds(1f);
		
		
		Debug.Log("levelcomplete=" + bearkill );
		
		mainpanel.gameObject.SetActive(false);
		
		gameover.gameObject.SetActive(true);
		
		
	}


}
