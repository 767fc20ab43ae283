/*
 * Handles every menu button through one click handler that checks the clicked control's name in
 * turn. Each level button shows an ad, sets levels.currentlevel, zeroes the static counters and
 * moves from the selection panel to the brief. "play2" then goes to the loading scene, which loads
 * the shared game scene. The other names switch panels, quit, or open store pages.
 */
using UnityEngine;

public class mainscript : MonoBehaviour {
	
	public dfPanel main;

	public dfPanel optionpanel;

	public dfPanel quitpanel;

	public dfPanel selectpanel;

	public dfPanel brief;

	public GameObject buttonclick;



	/// <summary>
	/// Branches are matched by the control's name in the scene, so renaming a button silently stops
	/// its branch. Every name is tested because the ifs are separate, not else-if.
	/// </summary>
	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent)
			

	{

		// The click sound plays first, for every control, including ones no branch matches.
		buttonclick.GetComponent<AudioSource>().Play();


		// for Level1 Selection
			
		if(control.name=="1")

		 {




			// Shows the current interstitial, then requests another so one may be ready for the
			// next click.
			AdmobAd.Instance().ShowInterstitialAd();

			AdmobAd.Instance().LoadInterstitialAd(true);

			// Sets time back to normal speed so the level does not start paused or slowed.
			Time.timeScale=1.0f;

			
			// This must be set before "play2" loads the game scene, because levels.Start reads it
			// there to pick the setup.
			levels.currentlevel=1;

			
			// Without this reset, kills from the previous level would count toward the new goals;
			// one leftover bear kill, for example, would meet level 1's bear goal.
			levels.bearkill=0;

			
			levels.gaindakill=0 ;

			
			levels.lionkill=0;

			
			levels.hippokill=0;

			
			levels.mankill=0;

			
			levels.scoreup=0;

			

						
			// Choosing a level only opens the brief; nothing loads until "play2".
			selectpanel.gameObject.SetActive(false);
			brief.gameObject.SetActive(true);

			
			
		}	



		// for Level2 selection

		if(control.name=="2")

		{



			AdmobAd.Instance().ShowInterstitialAd();

			AdmobAd.Instance().LoadInterstitialAd(true);

			Time.timeScale=1.0f;



			levels.currentlevel=2;


			
			levels.bearkill=0;
			
			
			levels.gaindakill=0 ;
			
			
			levels.lionkill=0;
			
			
			levels.hippokill=0;
			
			
			levels.mankill=0;
			
			
			levels.scoreup=0;

			

			

			
			selectpanel.gameObject.SetActive(false);
			brief.gameObject.SetActive(true);

			
			
		}	



		// for Level3 Selection

		if(control.name=="3")

		{

			AdmobAd.Instance().ShowInterstitialAd();

			AdmobAd.Instance().LoadInterstitialAd(true);

			Time.timeScale=1.0f;

			
			levels.currentlevel=3;

			
			// Writes PlayerPrefs to disk now; levels 3 to 8 do this, while levels 1 and 2 do not.
			PlayerPrefs.Save();
			
			levels.bearkill=0;
			
			
			levels.gaindakill=0 ;
			
			
			levels.lionkill=0;
			
			
			levels.hippokill=0;
			
			
			levels.mankill=0;
			
			
			levels.scoreup=0;

			

			
			selectpanel.gameObject.SetActive(false);
			brief.gameObject.SetActive(true);

			
			
		}	





		// to selection menu
		if(control.name=="play")

		{
			
			main.gameObject.SetActive(false);
			
			selectpanel.gameObject.SetActive(true);

			Debug.Log("play=");
			
		
			
		}	





		// for Level4 selection

		if(control.name=="4")

		{

			AdmobAd.Instance().ShowInterstitialAd();

			AdmobAd.Instance().LoadInterstitialAd(true);

			Time.timeScale=1.0f;

			
			levels.currentlevel=4;

			
			PlayerPrefs.Save();
			
			levels.bearkill=0;
			
			
			levels.gaindakill=0 ;
			
			
			levels.lionkill=0;
			
			
			levels.hippokill=0;
			
			
			levels.mankill=0;
			
			
			levels.scoreup=0;

			

			
			selectpanel.gameObject.SetActive(false);
			brief.gameObject.SetActive(true);

			
			
		}	




		// for Level5 Selection
		
		if(control.name=="5")

		{

			AdmobAd.Instance().ShowInterstitialAd();

			AdmobAd.Instance().LoadInterstitialAd(true);

			Time.timeScale=1.0f;

			
			levels.currentlevel=5;
			
			PlayerPrefs.Save();


			levels.bearkill=0;
			
			
			levels.gaindakill=0 ;
			
			
			levels.lionkill=0;
			
			
			levels.hippokill=0;
			
			
			levels.mankill=0;
			
			
			levels.scoreup=0;

			

			
			selectpanel.gameObject.SetActive(false);
			brief.gameObject.SetActive(true);

			
			
		}	



		// for Level6 Selection
		
		if(control.name=="6")

		{

			AdmobAd.Instance().ShowInterstitialAd();

			AdmobAd.Instance().LoadInterstitialAd(true);

			Time.timeScale=1.0f;

			
			levels.currentlevel=6;
			
			PlayerPrefs.Save();


			levels.bearkill=0;
			
			
			levels.gaindakill=0 ;
			
			
			levels.lionkill=0;
			
			
			levels.hippokill=0;
			
			
			levels.mankill=0;
			
			
			levels.scoreup=0;

			

			
			selectpanel.gameObject.SetActive(false);
			brief.gameObject.SetActive(true);

			
			
		}	



		// for Level7 Selection
		
		if(control.name=="7")

		{

			AdmobAd.Instance().ShowInterstitialAd();

			 AdmobAd.Instance().LoadInterstitialAd(true);

			Time.timeScale=1.0f;

			
			levels.currentlevel=7;
			PlayerPrefs.Save();

			levels.bearkill=0;
			
			
			levels.gaindakill=0 ;
			
			
			levels.lionkill=0;
			
			
			levels.hippokill=0;
			
			
			levels.mankill=0;
			
			
			levels.scoreup=0;

			

			
			selectpanel.gameObject.SetActive(false);
			brief.gameObject.SetActive(true);

			
			
		}	




		// for Level8 Selection
		
		if(control.name=="8")

		{


			AdmobAd.Instance().ShowInterstitialAd();

			AdmobAd.Instance().LoadInterstitialAd(true);


			Time.timeScale=1.0f;

			
			levels.currentlevel=8;
			
			PlayerPrefs.Save();
			
			levels.bearkill=0;
			
			
			levels.gaindakill=0 ;
			
			
			levels.lionkill=0;
			
			
			levels.hippokill=0;
			
			
			levels.mankill=0;
			
			
			levels.scoreup=0;

			

			
			selectpanel.gameObject.SetActive(false);
			brief.gameObject.SetActive(true);

			
			
		}	


										

		// for loading level to play

		if(control.name=="play2")
			
		{
			// Loading goes through scene index 1, the loading scene, which reads loadlevelnumber
			// and loads scene 2 asynchronously. All levels use that same scene and differ only by
			// currentlevel.
			Time.timeScale=1f;

			load.loadlevelnumber=2;
			
			Application.LoadLevel(1);

		

		}

		//for Back Arrow in selection screen
		

		if(control.name=="back1")
			
		{

			
			// This undoes "play" by showing the main panel again.
			main.gameObject.SetActive(true);
			
			selectpanel.gameObject.SetActive(false);
			
			
		}
		
		
		
		
		
		
		
		// to option panel
		if(control.name=="option")
			
		{
			// Opening options also shows an interstitial and requests the next one.
			AdmobAd.Instance().ShowInterstitialAd();

			AdmobAd.Instance().LoadInterstitialAd(true);


			main.gameObject.SetActive(false);
			
			optionpanel.gameObject.SetActive(true);
			
			
			
		}
		
		// back from option panel
		
		if(control.name=="back")
			
		{

			optionpanel.gameObject.SetActive(false);

			main.gameObject.SetActive(true);
			
			
		}

		// for yes 
		if (control.name=="yes")

		{
			// Application.Quit has no effect in the editor.
			Application.Quit();

		}
		
		// for No
		if (control.name=="no")

		{
			AdmobAd.Instance().ShowInterstitialAd();
		
			AdmobAd.Instance().LoadInterstitialAd(true);



			Time.timeScale=1f;

			quitpanel.gameObject.SetActive(false);

			main.gameObject.SetActive(true);

		}

		// for exit
		if(control.name=="exit")
			
		{

			// Exiting only asks first; "yes" quits and "no" goes back to main.
			main.gameObject.SetActive(false);

			quitpanel.gameObject.SetActive(true);



		}
		
		// for More games
		if(control.name=="moregames")
			
		{

			// This button and the ones below open external store pages and leave the menu state
			// unchanged.
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Dev");
			
		}
		
		//for Rate us
		if(control.name=="rateus")
			
		{
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampledev.arena.warrior.assassin.ninja.killer.operation");
			
		}



		// for 3D DEER

		if(control.name=="dear")
			
		{
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampledev.deer.hunting.arena2015.sniper.shooting3d");
			
		}


		// FOR LION 3D

		if(control.name=="lion")
			
		{
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampledev.lion.real.shooting.hunting.action.attack3d");
			
		}


		// for SNIPER
		if(control.name=="sniper")
			
		{
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampledev.sniper.warzone.ninja.killer");
			
		}

		
	}

}	
