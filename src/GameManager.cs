using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

    public Text scoreText;
    private int score;
    public float currentscore = 1000;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Counting stops once the level is complete, so the shown score is frozen.
        if(!FindObjectOfType<InGameUI>().GameComplete)
        if (currentscore > 0)
        {
            // Loses 6 points per second of scaled time, so 1000 reaches 0 after about 167 s. It
            // stands still while the time scale is 0.
            currentscore -= Time.deltaTime * 6;
            scoreText.text = Mathf.RoundToInt(currentscore).ToString();
        }
    }

    public void Scoretext(){
    }
}
