/*
 * Each frame, shows the saved coin total and dims each of the three bet buttons whose threshold
 * (10, 50 or 100 coins) the total is below.
 */
using UnityEngine;

public class bettingscene : MonoBehaviour {

    
    public TextMesh totalcoins;

    public SpriteRenderer button, button1, button2;
	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {
        totalcoins.text = PlayerPrefs.GetInt("remainingcoins").ToString("f0");
        // Alpha 0.2 marks a bet the player cannot cover. This code only lowers the alpha and never
        // sets it back.
        if (PlayerPrefs.GetInt("remainingcoins") < 10) {
            button.color = new Color(1, 1, 1, 0.2f);
        }
        if (PlayerPrefs.GetInt("remainingcoins") < 50)
        {
            button1.color = new Color(1, 1, 1, 0.2f);
        }
        if (PlayerPrefs.GetInt("remainingcoins") < 100)
        {
            button2.color = new Color(1, 1, 1, 0.2f);
        }
        
       
	}
}
