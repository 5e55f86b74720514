/*
 * Drives the level selection screen. It restores normal time, always unlocks level 1 and shows the
 * panels whose stored LevelN flag is 1. It lets the player page through level panels, buy the
 * bazooka and start a level. Buttons route through StartLevel by object name. Starting a level
 * stores CurrentLevel for the mission scene to read, shows the loading screen and loads the scene
 * three seconds later, while Update fills the loading bar. selectedlevel, the 1-based number of
 * the panel on show, is shared by Start, next and previous.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
public class LevelSelectionScript : MonoBehaviour {


    public GameObject[] Level;
    public GameObject Locked;
    public GameObject Commingsoon;

	/// <summary>
	/// Start sets it to the count of unlocked levels. next stops when it equals 10, and previous
	/// stops when it equals 1.
	/// </summary>
	private int selectedlevel;
    int fcount;

    public bool BGSound = true;

    public GameObject BazuukaBuyButton, BazzukaBaughtText;
    public Slider LoadingBar;
    public Text Coins;
    public GameObject CoinsText;
    public GameObject LoadingScreen;
    void Start() {
		
		
        // Time scale is global, and the mission end screens leave it at 0.001, so it is restored
        // to 1 here.
        Time.timeScale = 1;
        Parameters.Variables.Loading = 0;
        LoadingScreen.GetComponent<RectTransform>().sizeDelta = GetComponent<RectTransform>().sizeDelta;
        AdMob.StartAdMob();
        PlayerPrefs.SetInt("Level1", 1);
        
        LoadingScreen.SetActive(false);
        Level[0].SetActive(true);
        
        // Checks keys Level1 to Level21. Each one set to 1 shows panel i - 1 and counts toward
        // selectedlevel, so Level needs an entry for every stored key. For example, Level1 to
        // Level3 set gives selectedlevel 3 with panels 0 to 2 active.
        for (int i = 1; i < 22; i++)
        {
            if (PlayerPrefs.HasKey("Level" + i) && PlayerPrefs.GetInt("Level" + i) == 1)
            {
                Level[i - 1].SetActive(true);
                selectedlevel++;
                
            }
        }
		// Sound preference: 1 plays, 0 pauses, and any other value leaves the audio source as it
		// is.
		if (PlayerPrefs.GetInt("sound")== 1)
		{
				audio.Play();
			
		}
		else
		if (PlayerPrefs.GetInt("sound")== 0)
		{
				audio.Pause();
			
		}

        // With at least 10000 coins and no bazooka, CoinsText is hidden; once the bazooka is
        // bought, the buy button gives way to the bought label.
        if(Parameters.Variables.coins>=10000 && PlayerPrefs.GetInt("Bazuuka")==0)
        {
			
            CoinsText.SetActive(false);
        }
        else
            if(PlayerPrefs.GetInt("Bazuuka") == 1)
        {
            CoinsText.SetActive(false);
            BazuukaBuyButton.SetActive(false);
            BazzukaBaughtText.SetActive(true);
            

        }
		
    }
    /// <summary>
    /// Waits 3 seconds, then loads the stored level's scene: level 1 is named Level and the others
    /// LevelN, so level 4 loads Level4.
    /// </summary>
    IEnumerator waitforloading()
    {
        yield return new WaitForSeconds(3);
        if (PlayerPrefs.GetInt("CurrentLevel") == 1)
        {
            Application.LoadLevel("Level");
        }
        else {
             Application.LoadLevel("Level"+PlayerPrefs.GetInt("CurrentLevel"));
        }
        
    }
    /// <summary>
    /// Dispatches on the clicked button's object name, so renaming a button in the scene changes
    /// its action. Levels 1 to 10 store CurrentLevel, show the loading screen and bar, and start
    /// the delayed load; 11 and 12 only show the coming-soon panel.
    /// </summary>
    public void StartLevel(Button btn)
    {

        switch (btn.name)
        {
            case "Level1":
			
				PlayerPrefs.SetInt("CurrentLevel", 1);
				 LoadingScreen.SetActive(true);
				 LoadingBar.gameObject.SetActive(true);
                StartCoroutine(waitforloading());
               
				break;
				
			case "Level2":
			
				PlayerPrefs.SetInt("CurrentLevel", 2);
				LoadingScreen.SetActive(true);
				LoadingBar.gameObject.SetActive(true);
                StartCoroutine(waitforloading());
               
				break;
				
			case "Level3":
			
				PlayerPrefs.SetInt("CurrentLevel", 3);
				LoadingScreen.SetActive(true);
				LoadingBar.gameObject.SetActive(true);
                StartCoroutine(waitforloading());
               
				break;
				
			case "Level4":
			
				PlayerPrefs.SetInt("CurrentLevel", 4);
				LoadingScreen.SetActive(true);
				LoadingBar.gameObject.SetActive(true);
                StartCoroutine(waitforloading());
               
				break;
				
			case "Level5":
			
				PlayerPrefs.SetInt("CurrentLevel", 5);
				LoadingScreen.SetActive(true);
				LoadingBar.gameObject.SetActive(true);
                    StartCoroutine(waitforloading());
              
				break;
				
			case "Level6":
			
				PlayerPrefs.SetInt("CurrentLevel", 6);
				LoadingScreen.SetActive(true);
				LoadingBar.gameObject.SetActive(true);
                    StartCoroutine(waitforloading());
               
				break;
				
			case "Level7":
			
				PlayerPrefs.SetInt("CurrentLevel", 7);
				LoadingScreen.SetActive(true);
				LoadingBar.gameObject.SetActive(true);
                    StartCoroutine(waitforloading());
              
				break;
				
			case "Level8":
			
				PlayerPrefs.SetInt("CurrentLevel", 8);
				LoadingScreen.SetActive(true);
				LoadingBar.gameObject.SetActive(true);
                StartCoroutine(waitforloading());
               
				break;
				
			case "Level9":
			
				PlayerPrefs.SetInt("CurrentLevel", 9);
				LoadingBar.gameObject.SetActive(true);
				LoadingScreen.SetActive(true);
                StartCoroutine(waitforloading());
                
				break;
					
			case "Level10":
			
				PlayerPrefs.SetInt("CurrentLevel", 10);
				LoadingScreen.SetActive(true);
				LoadingBar.gameObject.SetActive(true);
                StartCoroutine(waitforloading());
              
				break;
				
			case "Level11":
			
				Commingsoon.SetActive(true);
				break;
				
			case "Level12":
                Commingsoon.SetActive(true);
                break;
            case "Back":

                Application.LoadLevel("MainMenuScene");
                break;
            case "next":
                next();
                break;

            case "GoBack":
                Commingsoon.SetActive(false);
                break;

            case "previous":
                previous();
                break;
            case "BuyBazzoka":
                checkBuying();
                break;

        }
    }

    /// <summary>
    /// A purchase needs at least 10000 coins; the cost is deducted, and both the flag and the new
    /// balance are saved. Below 10000, nothing happens.
    /// </summary>
    void checkBuying()
    {
        if(Parameters.Variables.coins>=10000)
        {
            PlayerPrefs.SetInt("Bazuuka", 1);
            Parameters.Variables.coins -= 10000;
            PlayerPrefs.SetInt("coins", Parameters.Variables.coins);
            BazuukaBuyButton.SetActive(false);
            BazzukaBaughtText.SetActive(true);
        }
    }
    /// <summary>
    /// Shows the following panel whether or not it is unlocked: a locked level gets the Locked
    /// overlay and its first child switched off, an unlocked one the reverse. For example, at 3
    /// with Level4 unset, panel 2 hides, panel 3 shows without its first child, and selectedlevel
    /// becomes 4.
    /// </summary>
    void next()
    {
	
		if (selectedlevel != 10)
		{

			int no = selectedlevel + 1;
			if (PlayerPrefs.GetInt("Level" + no) == 1)
			{
				Locked.SetActive(false);
				Level[selectedlevel-1].SetActive(false);
				Level[selectedlevel].SetActive(true);
				Level[selectedlevel].transform.GetChild(0).gameObject.SetActive(true);
				selectedlevel++;
			}
			else
			{
				Debug.Log ("selected level : " + selectedlevel);
				Locked.SetActive (true);
				Level[selectedlevel].transform.GetChild(0).gameObject.SetActive(false);
				Level[selectedlevel-1].SetActive(false);
				Level[selectedlevel].SetActive(true);
				selectedlevel++;
			}
		}
    }

    /// <summary>
    /// Mirror of next, stepping back one panel; at 1 nothing changes.
    /// </summary>
    void previous()
    {
        if (selectedlevel != 1)
        {
			
            int no = selectedlevel - 1;
            if (PlayerPrefs.GetInt("Level" + no) == 1)
            {
                Locked.SetActive(false);
                Level[selectedlevel-1].SetActive(false);
                Level[selectedlevel-2].SetActive(true);
                Level[selectedlevel - 2].transform.GetChild(0).gameObject.SetActive(true);
                selectedlevel--;
            }
            else
            {
				
                Locked.SetActive(true);
                Level[selectedlevel - 2].transform.GetChild(0).gameObject.SetActive(false);
                Level[selectedlevel - 1].SetActive(false);
                Level[selectedlevel-2].SetActive(true);
                selectedlevel--;
            }
        }
    }

    void Update()
    {
        // The nested if applies only on even frames, so the bar gains 1 every other frame while
        // the loading screen is up and reaches 100 after 200 frames; the Escape check runs every
        // frame.
        fcount++;
			if(fcount%2==0)
        if(LoadingBar.value<100 && LoadingScreen.activeSelf)
        	LoadingBar.value++;
        if(Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("MainMenuScene");

        // Reads the saved coins preference each frame, so a purchase shows at once.
        Coins.text = "Coins : " + PlayerPrefs.GetInt("coins");
    }
  
}
