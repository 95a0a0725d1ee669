/*
 * Drives a level's in-game UI. Start restores normal time, shows the play layer and hides the
 * finish panel and banner. When this object's trigger meets a tag containing "Over", it plays the
 * fall sound and either opens the rating panel or finishes the level. Buttons call the other
 * public methods to pause through Time.timeScale, change scenes and rate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class InGameUI : MonoBehaviour {
	public GameObject All;
	public GameObject LevelFinish;
	private SoundController mySound;

	public GameObject pause;

	public GameObject starstofill;

	public GameObject thankyoubtn;
	public GameObject rateusbtn;
	public GameObject rateuspanel;

	public Sprite dontshow1,dontshow2;

	public GameObject btndontshow;
	public bool isdontshow;
	/// <summary>
	/// Set only in levelcomplete_fn; GameManager stops its score countdown once it is true.
	/// </summary>
	public bool GameComplete;

	// Use this for initialization
	void Start () {
		// timeScale is global, and the pause, help and finish handlers leave it at 0, so each
		// scene restores it.
		Time.timeScale=1;
		All.SetActive (true);
		LevelFinish.SetActive (false);

		mySound=FindObjectOfType<SoundController>();
		AdsManager.Instance.hideBanner ();

		isdontshow=false;
	}

	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag.Contains ("Over")) {
			mySound.fall.Play();
			All.SetActive (false);
            pause.SetActive(false);


            string scenename=SceneManager.GetActiveScene().name;

            // These eleven levels show the rating panel unless "rateus" is nonzero; all other
            // levels finish at once.
            if(scenename=="Level3" || scenename == "Level6" || scenename == "Level9" || scenename == "Level15" || scenename == "Level20" || scenename == "Level25" || scenename == "Level30" || scenename == "Level35" || scenename == "Level40" || scenename == "Level45" || scenename == "Level50"){

                if(PlayerPrefs.GetInt("rateus")==0){
                    rateuspanel.SetActive(true);
                }else{
                    levelcomplete_fn();
                }
                
            }else{
                levelcomplete_fn();
            }
			


		}
	}

	/// <summary>
	/// Also the last step of the thankyou and rateus choices, so prompt levels finish only after
	/// that choice.
	/// </summary>
	public void levelcomplete_fn(){
		GameComplete=true;
		LevelFinish.SetActive (true);
	}

    public void PauseButtonScript()
    {
        // With timeScale 0, Time.deltaTime is 0, so physics and GameManager's countdown stop.
        Time.timeScale = 0;
    }

    public void Home() {
        SceneManager.LoadScene("MainMenuUI");
        mySound.button.Play();
    
	} 

    public void GameFinishScript()
    {
        Time.timeScale = 0;

    }

    public void LevelFailedScript()
    {
        Time.timeScale = 0;
    }

    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        mySound.button.Play();
        Time.timeScale = 1;
    }

    public void Resume()
    {
        Time.timeScale = 1;
    }

    public void NextLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+1);
        Time.timeScale = 1;
        mySound.button.Play();
    }

    public void PreviousLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex -1);
        Time.timeScale = 1;
    }

    public void Help()
    {
        Time.timeScale = 0;
    }

    public void Help_Back()
    {
        Time.timeScale = 1;
    }

	public void LoadLevels(){
		mySound.button.Play();
		PlayerPrefs.SetInt("main",1);
		SceneManager.LoadScene("MainMenuUI");
	}

	/// <summary>
	/// Each star fills the image by 0.2, so star3 gives 0.6. One to three stars show the thank-you
	/// button, four swaps it for the rate button, and five only shows rate.
	/// </summary>
	public void t_rateus(string btnno){
		if (btnno == "star1") {
			starstofill.GetComponent<Image>().fillAmount=0.2f;
			thankyoubtn.SetActive (true);
			rateusbtn.SetActive (false);
		}

		if (btnno == "star2") {
						starstofill.GetComponent<Image>().fillAmount=0.4f;
			thankyoubtn.SetActive (true);
			rateusbtn.SetActive (false);

		}

		if (btnno == "star3") {
						starstofill.GetComponent<Image>().fillAmount=0.6f;
			thankyoubtn.SetActive (true);
			rateusbtn.SetActive (false);

		}

		if (btnno == "star4") {
						starstofill.GetComponent<Image>().fillAmount=0.8f;
			thankyoubtn.SetActive (false);
			rateusbtn.SetActive (true);
		}

		if (btnno == "star5") {
						starstofill.GetComponent<Image>().fillAmount=1.0f;
			rateusbtn.SetActive (true);
		}

		// Both closing choices finish the level and hide the panel; rateus opens the store URL
		// first.
		if (btnno == "thankyou") {
			levelcomplete_fn();
			rateuspanel.SetActive (false);
			rateusbtn.SetActive (false);
		}

		if (btnno == "rateus") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.stickman.puzzle.games");
			levelcomplete_fn();
			rateuspanel.SetActive (false);
			rateusbtn.SetActive (false);
		}
	}

	/// <summary>
	/// Flips the toggle, swaps its sprite and saves "rateus" as 1 or 0. The panel is offered only
	/// while it is 0, and Start resets the toggle to off.
	/// </summary>
	public void dontshow(){
		isdontshow = !isdontshow;
		if (isdontshow) {
			btndontshow.GetComponent<Image>().sprite = dontshow2;		
			PlayerPrefs.SetInt ("rateus", 1);
		} else {
			btndontshow.GetComponent<Image>().sprite = dontshow1;
			PlayerPrefs.SetInt ("rateus", 0);
		}
	}


}
