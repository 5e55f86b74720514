/*
 * Runs one mission scene. On load it configures the level from the stored current-level number,
 * places the objective marker and starts the countdown. Each frame it refreshes the HUD, moves the
 * marker through its stages and checks the win and loss conditions. Mission progress flows through
 * shared state in Parameters.Variables, which this class reads and reacts to. Stopping at the
 * finish point either shows a rating panel or runs FinishGame, which awards coins and unlocks the
 * next level. Running out of time or health shows the game-over screen. Both end screens slow
 * global time to 0.001 and animate a tally of kills and seconds into a coin count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class GameManager : MonoBehaviour {

    public GameObject TimerObject;
    /// <summary>
    /// Timer labels for the car and on-foot HUDs, plus the kill, time and coin readouts of the
    /// game-over and mission-complete screens that the end tally counts through.
    /// </summary>
    public Text CarTimer,SoldierTimer,GameOverTimee,GameOverKills,GameOverScore,GameCompleteTimee,GameCompleteKills,GameCompleteScore;
    public GameObject enemyCar;
    /// <summary>
    /// End-of-mission panels; Start stretches all three to the canvas size.
    /// </summary>
    public GameObject GameOver,MissionComplete,Rateus;
    /// <summary>
    /// Only the first entry is read: its x and z place the initial objective marker.
    /// </summary>
    public GameObject[] Points;
	
	public GameObject Player;
	public GameObject[] CiviliansObjects;

    public GameObject Marker;
    public GameObject FinishPoint;

    public GameObject canvas;
    public GameObject MapMarker,Arrow,CarArrow;
    public GameObject CarPoint;
    public GameObject Score;
    public GameObject MapCamera;

    public GameObject StartingInstructions;
    public GameObject EscapeInstructions;
    public GameObject BackGround;

    public GameObject HealthInsctructions;
    public GameObject HealthCritical;

    public GameObject CarCamera;
    public GameObject SoldierPlayer;
    public GameObject SoldierHUD;

    public GameObject ScreenCamera;
    public GameObject ScreenHUD;

    public GameObject CarAudio;
    public GameObject WeaponChangeButton,DestroyVehicle;

    public Slider Healthbar;
    public AudioClip LevelComplete,LevelFail;
    public Camera MainCamera;
    public Light GameLight;

    /// <summary>
    /// Set by FinishGame; once true, the end of Update stops refreshing the kill and time snapshot,
    /// so the victory tally has fixed values to count down.
    /// </summary>
    public bool VictoryInitiated = false;
    /// <summary>
    /// Both end screens set this after requesting an ad, so at most one interstitial is requested
    /// per scene load.
    /// </summary>
    private bool AdDisplayed = false;
    
    /// <summary>
    /// True only for level 21, where the time-and-health loss check in Update is skipped.
    /// </summary>
    private bool freeroaming = false;
    
    /// <summary>
    /// Scratch copy of the position the marker currently follows; only x and z are used, because
    /// the marker heights are fixed.
    /// </summary>
    private float markerX, markerY, markerZ;

	bool SetCarPoitner = true;
	bool passengerscompleted = false;
    /// <summary>
    /// Raised when the marker switches to the car point; together with showonce, it shows the
    /// escape instructions one time on a following frame.
    /// </summary>
    bool allenemieskilled = false;
    /// <summary>
    /// Makes the move to the enemy car, and the destroy-vehicle hint, happen only on the first
    /// frame that every terrorist is dead.
    /// </summary>
    bool setEnemyCarPointer = false;
    /// <summary>
    /// Set every frame while the loss screen is up; it stops the snapshot refresh at the end of
    /// Update.
    /// </summary>
    public bool GameOverCheck = false;
    private bool PlayBackgroundSound = true;

    private void Start()
    {
        // Sizing the overlay panels to the canvas makes them cover the whole canvas at any
        // resolution.
        GameOver.GetComponent<RectTransform>().sizeDelta = canvas.GetComponent<RectTransform>().sizeDelta;
        MissionComplete.GetComponent<RectTransform>().sizeDelta = canvas.GetComponent<RectTransform>().sizeDelta;
        Rateus.GetComponent<RectTransform>().sizeDelta = canvas.GetComponent<RectTransform>().sizeDelta;

        // oncefinish is shared by the win and loss paths. On victory it limits setup and the coin
        // award to one time, and on loss it limits the fail clip to one play, so whichever path
        // runs first blocks the other's end sound.
        oncefinish = false;
        canvas.SetActive(false);
        CarCamera.SetActive(false);

        SoldierHUD.SetActive(false);
        SoldierPlayer.SetActive(false);

        frametimer = 0;
        GameScore = 0;
        enemieskilled = 0;
        timeleft = 0;

        // Reset the shared mission state at scene start; health starts at 250, the same value the
        // health pack restores.
        Parameters.Variables.SetCarPointer = true;
        passengerscompleted = false;
        GameOverCheck = false;
        Parameters.Variables.PlayerHealth = 250;
        Parameters.Variables.IsReady = false;
        Parameters.Variables.isGameSlow = false;
        Parameters.Variables.seatedincar = false;
        // The weapon-change button appears only when the stored Bazuuka flag is 1, which the level
        // selection shop writes on purchase.
        if (PlayerPrefs.GetInt("Bazuuka") == 1)
        {

            WeaponChangeButton.SetActive(true);
        }
        
        Rateus.SetActive(false);

        markerX = Points[0].transform.position.x;
        markerY = Points[0].transform.position.y;
        markerZ = Points[0].transform.position.z;

        // The ground marker sits at height 0.34 and the map marker high up at 115; every later
        // marker move keeps these heights.
        Marker.transform.position = new Vector3(markerX, 0.34f, markerZ);
        MapMarker.transform.position = new Vector3(markerX, 115f, markerZ);

        VictoryInitiated = false;
        Parameters.Variables.TerroristsKilled = 0;

        // Must run before the next line: the level switch writes Parameters.Constants.TimeLimit,
        // which is then copied into the timer. For example, level 3 starts with 150.
        SetWeatherAndTimeOfDay();
        TimerObject.GetComponent<TimerScript>().Timing = Parameters.Constants.TimeLimit;
        // IsReady stays false while the level is being configured and becomes true only once the
        // limits and timer are in place.
        Parameters.Variables.IsReady = true;
        if (Parameters.Variables.Sound)
        {

            // audio is this object's AudioSource; it plays only when the sound setting is on.
            audio.Play();

        }
        else
        {
            audio.Pause();
        }

        // Leaves the opening instructions up for 10 seconds.
        StartCoroutine(waitforinstructions());
		
	}

	/// <summary>
	/// Hides every instruction panel after 10 seconds of scaled time, not just the one whose
	/// display started the wait. A wait begun earlier can therefore take down a panel shown later
	/// before that panel's own 10 seconds are up. Under the end screens' 0.001 time scale, the wait
	/// stretches far longer.
	/// </summary>
	IEnumerator waitforinstructions(){
		yield return new WaitForSeconds (10);
		
		BackGround.SetActive (false);
		StartingInstructions.SetActive (false);
		EscapeInstructions.SetActive (false);
		HealthInsctructions.SetActive (false);
        HealthCritical.SetActive(false);
        DestroyVehicle.SetActive(false);

    }


	/// <summary>
	/// One-shot flags: each hint below is shown at most once per mission.
	/// </summary>
	bool showhealthinstructions = true;
    bool healthCritical = true;
    bool showonce = true;
    private void Update()
    {
        // Both HUD timers show the same countdown as two-digit minutes and seconds; for example, 2
        // and 5 become 02:05.
        SoldierTimer.text = TimerObject.GetComponent<TimerScript>().TimerForMinutes.ToString("00") + ":" + TimerObject.GetComponent<TimerScript>().TimerForSeconds.ToString("00");
        CarTimer.text = TimerObject.GetComponent<TimerScript>().TimerForMinutes.ToString("00") + ":" + TimerObject.GetComponent<TimerScript>().TimerForSeconds.ToString("00");


        // Health bar and kill counter are rebuilt every frame from shared state, for example Kills
        // : 3/8.
        Healthbar.value = Parameters.Variables.PlayerHealth;
        Score.GetComponent<Text>().text = "Kills : " + Parameters.Variables.TerroristsKilled + "/" + Parameters.Variables.TotalTerrorists;


        // Both direction arrows turn toward the objective marker wherever it has been moved.
        Arrow.transform.LookAt(Marker.transform.position);
        CarArrow.transform.LookAt(Marker.transform.position);
        // frametimer only paces the end-screen tallies: every 6th frame on victory, every 3rd on
        // defeat.
        frametimer++;
        // Objective stages once every terrorist is dead. The marker goes first to the enemy car,
        // then to CarPoint once SetCarPointer is false, then to FinishPoint while the player is
        // seated. Start sets SetCarPointer true, and this class never clears it. In level 21 both
        // counts are zero, so this block runs from the first frame.
        if (Parameters.Variables.TerroristsKilled == Parameters.Variables.TotalTerrorists)
        {
            if (!setEnemyCarPointer)
            {
                markerX = enemyCar.transform.position.x;
                markerY = enemyCar.transform.position.y;
                markerZ = enemyCar.transform.position.z;

                Marker.transform.position = new Vector3(markerX, 0.34f, markerZ);
                MapMarker.transform.position = new Vector3(markerX, 115f, markerZ);

                setEnemyCarPointer = true;
                HealthCritical.SetActive(false);
                HealthInsctructions.SetActive(false);
                EscapeInstructions.SetActive(false);
                DestroyVehicle.SetActive(true);
                StartCoroutine(waitforinstructions());
            }
            // allenemieskilled is raised only in the car-point step below, so the escape hint
            // appears on the frame after the marker moves to the car point; showonce limits it to
            // one time.
            if (allenemieskilled && showonce)
            {
                HealthCritical.SetActive(false);
                HealthInsctructions.SetActive(false);
                EscapeInstructions.SetActive(true);
                DestroyVehicle.SetActive(false);
                StartCoroutine(waitforinstructions());
                allenemieskilled = false;
                showonce = false;
            }

		
            if (!Parameters.Variables.SetCarPointer)
            {
					
                markerX = CarPoint.transform.position.x;
                markerY = CarPoint.transform.position.y;
                markerZ = CarPoint.transform.position.z;

                Marker.transform.position = new Vector3(markerX, 0.34f, markerZ);
                MapMarker.transform.position = new Vector3(markerX, 115f, markerZ);
                

                Parameters.Variables.SetCarPointer = true;
                allenemieskilled = true;
            }
            // Reapplied every frame while seated, so the marker stays on the finish point.
            if (Parameters.Variables.seatedincar)
            {

                markerX = FinishPoint.transform.position.x;
                markerY = FinishPoint.transform.position.y;
                markerZ = FinishPoint.transform.position.z;
                Marker.transform.position = new Vector3(markerX, 0.34f, markerZ);
                MapMarker.transform.position = new Vector3(markerX, 115f, markerZ);
            }


            // Finish condition: within 2 units of FinishPoint and moving slower than 0.5 according
            // to CalculateSpeed. The check repeats every frame, so each step below is guarded or
            // harmless to repeat.
            if (Vector3.Distance(FinishPoint.transform.position, Player.transform.position) < 2f && Player.GetComponent<CalculateSpeed>().speed < 0.5)
            {

                // A near-zero time scale freezes gameplay, while Update keeps running so the
                // end-screen tally still advances.
                Time.timeScale = 0.001f;

                // On levels with RateUs set (2, 4, 6, 8 and 10), this branch shows the rating
                // panel instead of running FinishGame, so it awards no coins and unlocks no level.
                if (RateUs)
                {
                    MapCamera.SetActive(false);

                    canvas.SetActive(false);
                    CarCamera.SetActive(false);

                    SoldierHUD.SetActive(false);
                    SoldierPlayer.SetActive(false);


                    ScreenCamera.SetActive(true);
                    ScreenHUD.SetActive(true);
                    CarAudio.SetActive(false);
                    SoldierPlayer.audio.mute = true;

                    Rateus.SetActive(true);
                }
                else
                {
                    // oncefinish runs the victory setup and coin award once, although this branch
                    // runs every frame. The award is 50 per kill plus 10 per whole second left: 5
                    // kills with 37.8 s left give 250 + 370 = 620, which is saved to the coins
                    // preference.
                    if (!oncefinish)
                    {
                        FinishGame();
                        oncefinish = true;
                        Parameters.Variables.coins += Parameters.Variables.TerroristsKilled * 50 + (int)TimerObject.GetComponent<TimerScript>().Timing * 10;
                        PlayerPrefs.SetInt("coins", Parameters.Variables.coins);



                    }
                    // The labels show the snapshot taken before FinishGame set VictoryInitiated,
                    // and the tally below counts it down into GameScore.
                    GameCompleteKills.text = "Kills : " + enemieskilled;
                    GameCompleteTimee.text = "Time : " + timeleft;
                    GameCompleteScore.text = "Coins : " + GameScore;
                    // Every 6th frame, one step moves into the coin count. First it adds 50 per
                    // kill until kills * 50 is reached, lowering the shown kill count. Then it
                    // adds 10 per second while timeleft is above zero. With 5 kills and 37 s, that
                    // is 5 steps to 250, then 37 steps to 620.
                    if (frametimer % 6 == 0)
                    {
                        if (GameScore < Parameters.Variables.TerroristsKilled * 50)
                        {
                            enemieskilled--;
                            GameScore += 50;
                        }
                        else if (GameScore < TimerObject.GetComponent<TimerScript>().Timing * 10 + Parameters.Variables.TerroristsKilled * 50 && timeleft > 0)
                        {
                            timeleft--;
                            GameScore += 10;
                        }
                    }
                    // Requests one interstitial: the providers are tried in turn, and the last one
                    // falls back to loading an ad.
                    if (!AdDisplayed)
                    {
                        AdMob.StartAdMob();
                        
                        print("HZInterstitialAd.isAvailable(menu): " + HZInterstitialAd.isAvailable("menu"));
                        if (HZInterstitialAd.isAvailable("menu"))
                        {
                            HZInterstitialAd.show("menu");
                        }
                        else if(ChartboostSDK.CBExternal.hasInterstitial(ChartboostSDK.CBLocation.Default))
                        {
                            ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);
                        }
                        else
                        {
                            LeadBoltWrapper.LoadInterstitial();
                        }
                        AdDisplayed = true;
                    }
                }
            }
            // Escape returns to level selection, but only once every terrorist is dead.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.LoadLevel("LevelSelectionScene");
            }
        }

        // The loss check is skipped in free-roam level 21.
        if (!freeroaming)
        {

            // Loss happens when fewer than 0.1 seconds remain or health equals 0; this whole
            // branch then repeats every frame.
            if ((TimerObject.GetComponent<TimerScript>().Timing < 0.1 || Parameters.Variables.PlayerHealth == 0))
            {
                // countcoins limits the consolation award to one time: 10 per kill plus 10 per
                // whole second left. For example, 4 kills at 0.05 s left give 40 + 0 = 40.
                if (!countcoins)
                {
                    countcoins = true;
                    Parameters.Variables.coins += Parameters.Variables.TerroristsKilled * 10 + (int)TimerObject.GetComponent<TimerScript>().Timing * 10;
                    PlayerPrefs.SetInt("coins", Parameters.Variables.coins);
                }
                GameOverCheck = true;
                canvas.SetActive(false);
                CarCamera.SetActive(false);

                SoldierHUD.SetActive(false);
                SoldierPlayer.SetActive(false);

                ScreenCamera.SetActive(true);
                ScreenHUD.SetActive(true);

                GameOver.SetActive(true);

                Arrow.SetActive(false);
                MapCamera.SetActive(false);
                BackGround.SetActive(false);

                GameOverKills.text = "Kills : " + enemieskilled;
                GameOverTimee.text = "Time : " + timeleft;
                GameOverScore.text = "Coins : " + GameScore;
                // Every 3rd frame, the tally adds 10 per kill, then 10 per remaining second while
                // timeleft is above zero.
                if (frametimer % 3 == 0)
                {
                    if (GameScore < Parameters.Variables.TerroristsKilled * 10)
                    {
                        enemieskilled--;
                        GameScore += 10;
                    }
                    else if (GameScore < TimerObject.GetComponent<TimerScript>().Timing * 10 + Parameters.Variables.TerroristsKilled * 10 && timeleft > 0)
                    {
                        timeleft--;
                        GameScore += 10;
                    }
                }
                // Uses the oncefinish flag shared with the victory path, so the fail clip plays
                // only if no end sound has played yet, and only with sound on.
                if (Parameters.Variables.Sound && !oncefinish)
                {
                    audio.Pause();
                    AudioSource.PlayClipAtPoint(LevelFail, ScreenCamera.transform.position, 5);
                    oncefinish = true;
                }
                StartCoroutine(waitforad());

                // Providers are tried in a different order from the victory path.
                if (!AdDisplayed)
                {
    				AdMob.StartAdMob();
                    AdDisplayed = true;
    				 print("ChartboostSDK.CBExternal.hasInterstitial(ChartboostSDK.CBLocation.Default)  "+ChartboostSDK.CBExternal.hasInterstitial(ChartboostSDK.CBLocation.Default));
					 if (ChartboostSDK.CBExternal.hasInterstitial(ChartboostSDK.CBLocation.Default))
					 {
						ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);
					 }
					 else if(HZInterstitialAd.isAvailable("menu"))
					 {  
					 	HZInterstitialAd.show("menu");
					 }
					 else
					 {
						LeadBoltWrapper.LoadInterstitial();
					 }
                }

                TimerObject.SetActive(false);

                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    Application.LoadLevel("LevelSelectionScene");
                }

                Time.timeScale = 0.001f;

            }
        }

        // Each health hint fires once: the health hint below 150 and the critical one below 50.
        // Each hides the other hints and schedules the 10-second clear.
        if(Parameters.Variables.PlayerHealth<150 && showhealthinstructions)
        {
            HealthInsctructions.SetActive(true);
            HealthCritical.SetActive(false);
            EscapeInstructions.SetActive(false);
            DestroyVehicle.SetActive(false);
            StartCoroutine(waitforinstructions());
            showhealthinstructions = false;

        }

        if (Parameters.Variables.PlayerHealth < 50 && healthCritical)
        {
            HealthInsctructions.SetActive(false);
            EscapeInstructions.SetActive(false);
            DestroyVehicle.SetActive(false);
            HealthCritical.SetActive(true);
            StartCoroutine(waitforinstructions());
            healthCritical = false;
        }

        // Once either end screen starts, this copy stops, which freezes the values the tally
        // counts down; whole seconds are kept, so 37.8 becomes 37.
        if (!GameOverCheck && !VictoryInitiated)
        {
            // update these variables that would be used for calculation when the mission gets finished

            enemieskilled = Parameters.Variables.TerroristsKilled;
            timeleft = (int)TimerObject.GetComponent<TimerScript>().Timing;
        }
    }

    IEnumerator waitforad(){
     
   
				
				yield return new WaitForSeconds(3);
    
		
    }
    /// <summary>
    /// End-screen tally state: GameScore climbs while the enemieskilled and timeleft copies count
    /// down.
    /// </summary>
    int frametimer;
    private float GameScore;
    int enemieskilled;
    int timeleft;
    bool oncefinish;
    bool countcoins;
    /// <summary>
    /// Set per level in SetWeatherAndTimeOfDay and read by the finish branch of Update.
    /// </summary>
    public bool RateUs = false;
    //Doing the level decision
    void FinishGame()
    {
        // Switches from gameplay to the mission-complete screen: hides the HUD, arrows, map and
        // player, enables the screen camera and HUD, sets VictoryInitiated so Update freezes the
        // tally snapshot, plays the completion clip when sound is on, then unlocks the next level.
        Rateus.SetActive(false);
        
			
        Arrow.SetActive(false);
        CarArrow.SetActive(false);
        MapCamera.SetActive(false);
        canvas.SetActive(false);
        CarCamera.SetActive(false);
        SoldierHUD.SetActive(false);
        SoldierPlayer.SetActive(false);
        ScreenCamera.SetActive(true);
        ScreenHUD.SetActive(true);
        CarAudio.SetActive(false);
        SoldierPlayer.audio.mute = true;
        VictoryInitiated = true;
        CarAudio.SetActive(false);
        SoldierPlayer.audio.mute = true;
        if (Parameters.Variables.Sound){
            
            audio.Pause();
	    	AudioSource.PlayClipAtPoint (LevelComplete, ScreenCamera.transform.position,5);
    	}

        MissionComplete.SetActive(true);
       
		// Unlocks the next level by storing Level<n+1> = 1, the key the level selection screen
		// reads; for example, finishing level 3 writes Level4. Level 20 unlocks nothing further.
		if (PlayerPrefs.GetInt ("CurrentLevel") != 20)
		{
			int lvl = PlayerPrefs.GetInt ("CurrentLevel") + 1;
		
			PlayerPrefs.SetInt ("Level" + lvl, 1);
				
		}
		
    }
	
	/// <summary>
	/// Waits 2 seconds of scaled time, then starts the ad library and shows the first available
	/// interstitial, falling back to the ad library's own interstitial.
	/// </summary>
	IEnumerator InitiateVictory(){
		yield return new WaitForSeconds (2);

		AdMob.StartAdMob();
		print("HZInterstitialAd.isAvailable(menu): " + HZInterstitialAd.isAvailable("menu"));
		if (HZInterstitialAd.isAvailable("menu"))
		{
			HZInterstitialAd.show("menu");
		}
		else if(ChartboostSDK.CBExternal.hasInterstitial(ChartboostSDK.CBLocation.Default))
		{
			ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);
		}
		else
		{
			AdMob.showInterstitial();
		}
    }

    /// <summary>
    /// Per-level tuning keyed on the stored CurrentLevel. For levels 1 to 10 it sets total
    /// terrorists, the time limit in seconds, HealthDamage, HitCount, and enemy alert and fire
    /// ranges, which mostly grow with the level. RateUs is true on the even levels from 2 to 10.
    /// </summary>
    void SetWeatherAndTimeOfDay()
    {
		switch(PlayerPrefs.GetInt("CurrentLevel"))
        {
            case 1:
                Parameters.Variables.TotalTerrorists = 5; Parameters.Constants.TimeLimit = 100; Parameters.Variables.HealthDamage = 1; Parameters.Variables.HitCount = 2; Parameters.Variables.EnemyAlertRange = 10; Parameters.Variables.EnemyFireRange = 20;
				RateUs = false;
				
                break;
            case 2:
                Parameters.Variables.HealthDamage = 1; Parameters.Variables.HitCount = 2; Parameters.Variables.TotalTerrorists = 8; Parameters.Constants.TimeLimit = 120; Parameters.Variables.EnemyAlertRange = 10; Parameters.Variables.EnemyFireRange = 20;
				RateUs = true;
				
                break;
            case 3:
                Parameters.Variables.HealthDamage = 1; Parameters.Variables.HitCount = 2; Parameters.Variables.TotalTerrorists = 12; Parameters.Constants.TimeLimit = 150; Parameters.Variables.EnemyAlertRange = 12; Parameters.Variables.EnemyFireRange = 20;
				RateUs = false;
	
                break;
            case 4:
                Parameters.Variables.HealthDamage = 1; Parameters.Variables.HitCount = 3; Parameters.Variables.TotalTerrorists = 15; Parameters.Constants.TimeLimit = 180; Parameters.Variables.EnemyAlertRange = 14; Parameters.Variables.EnemyFireRange = 23;
				RateUs = true;
				
                break;
            case 5:
                Parameters.Variables.HealthDamage = 1; Parameters.Variables.HitCount = 3; Parameters.Variables.TotalTerrorists = 17; Parameters.Constants.TimeLimit = 200; Parameters.Variables.EnemyAlertRange = 15; Parameters.Variables.EnemyFireRange = 24;
				RateUs = false;
				
                break;
            case 6:
                Parameters.Variables.HealthDamage = 1; Parameters.Variables.HitCount = 3; Parameters.Variables.TotalTerrorists = 19; Parameters.Constants.TimeLimit = 240; Parameters.Variables.EnemyAlertRange = 16; Parameters.Variables.EnemyFireRange = 25;
				RateUs = true;
			
                break;
            case 7:
                Parameters.Variables.HealthDamage = 1; Parameters.Variables.HitCount = 4; Parameters.Variables.TotalTerrorists = 21; Parameters.Constants.TimeLimit = 280; Parameters.Variables.EnemyAlertRange = 17; Parameters.Variables.EnemyFireRange = 26;
				RateUs = false;
			
                break;
            case 8:
                Parameters.Variables.HealthDamage = 1; Parameters.Variables.HitCount = 4; Parameters.Variables.TotalTerrorists = 25; Parameters.Constants.TimeLimit = 320; Parameters.Variables.EnemyAlertRange = 18; Parameters.Variables.EnemyFireRange = 27;
				RateUs = true;
				
                break;
            case 9:
                Parameters.Variables.HealthDamage = 1; Parameters.Variables.HitCount = 4; Parameters.Variables.TotalTerrorists = 34; Parameters.Constants.TimeLimit = 400; Parameters.Variables.EnemyAlertRange = 19; Parameters.Variables.EnemyFireRange = 30;
				RateUs = false;
			
                break;
            case 10:
                Parameters.Variables.HealthDamage = 2; Parameters.Variables.HitCount = 5; Parameters.Variables.TotalTerrorists = 68; Parameters.Constants.TimeLimit = 900; Parameters.Variables.EnemyAlertRange = 20; Parameters.Variables.EnemyFireRange = 35;
				RateUs = true;
				
                break;
            // Levels 11 and 12 set only the time limit; every other value keeps whatever it held
            // before.
            case 11:
                Parameters.Constants.TimeLimit = 340;
				break;
            case 12:
                Parameters.Constants.TimeLimit = 350;
	            break;
            // Level 21 is free roam: the timer, markers and arrow are off, there are zero
            // terrorists, and freeroaming is set, which skips the loss check in Update.
            case 21:
                TimerObject.SetActive(false);
                Parameters.Variables.TotalTerrorists = 0;
                Marker.SetActive(false);
                MapMarker.SetActive(false);
                freeroaming = true;
                Arrow.SetActive(false);
                break;
            // Any other level changes nothing, so the timer takes the existing TimeLimit.
            default:

                break;



				
        }
      
		
    }

}
