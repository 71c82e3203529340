/*
 * Handles taps on the menu and betting screens by 2D raycast and collider tag. Start forces
 * landscape-right when a word of the device model is "360", and seeds the balance with 100 coins
 * on first run. Tags "$10", "$50" and "$100" set the static betvalue, deduct it from
 * "remainingcoins" only when the balance covers it, and load the slot machine. Other tags load the
 * betting, menu or coin shop scenes.
 */
using UnityEngine;


public class Playbutton : MonoBehaviour {

	public static int betvalue;

	public static int totalcoins;

	// Use this for initialization
	void  Start () {
		char[] delimiterChars = {' ', ','};
		string text = SystemInfo.deviceModel;
		
		// Splitting on spaces and commas matches the model word by word, so a model string like "X
		// 360" yields "360".
		string[] words = text.Split(delimiterChars);
		print (words);
		foreach (string s in words)
		{
			print (s);
			if(s == "360"){
				Screen.orientation = ScreenOrientation.LandscapeRight;
			}
		}
		// On first run totalcoins keeps its default of 0, since only the else branch copies the
		// stored balance.
		if(!PlayerPrefs.HasKey("remainingcoins")){
			PlayerPrefs.SetInt("remainingcoins",100);
		}else{
			totalcoins = PlayerPrefs.GetInt("remainingcoins");
		}

	}
	
	// Update is called once per frame
	void  Update () {
	
		if (Input.GetMouseButtonDown(0))
		{
			Debug.Log("mouse touch");
			// A zero-length ray from the tap's world point returns the 2D collider under the
			// finger.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);
			
 
			
			if(hit){
				
				
				if(hit.collider.tag == "play"){
					Application.LoadLevel("bettingscenee");
				}

				// set betting settings!

				if(hit.collider.tag == "$10" && PlayerPrefs.GetInt("remainingcoins") >= 10 ){
					betvalue = 10;
					PlayerPrefs.SetInt("remainingcoins",PlayerPrefs.GetInt("remainingcoins") - betvalue);
					Application.LoadLevel("SlotsMachine");
				}

				// With 30 coins this check fails and the tap is ignored, while a $10 bet would
				// leave 20.
				if(hit.collider.tag == "$50" && PlayerPrefs.GetInt("remainingcoins") >= 50 ){
					betvalue = 50;
					PlayerPrefs.SetInt("remainingcoins",PlayerPrefs.GetInt("remainingcoins") - betvalue);
					Application.LoadLevel("SlotsMachine");
					
				}
				
				if(hit.collider.tag == "$100" && PlayerPrefs.GetInt("remainingcoins") >= 100 ){
					betvalue = 100;
					PlayerPrefs.SetInt("remainingcoins",PlayerPrefs.GetInt("remainingcoins") - betvalue);
					Application.LoadLevel("SlotsMachine");

				}
				
				if(hit.collider.tag == "menu"){
					// Index 0 is the first scene in the build list.
					Application.LoadLevel(0);
				}

				if(hit.collider.tag == "buy"){
					Application.LoadLevel("buy coins scene");
				}

			

			}

		}
	}
}
