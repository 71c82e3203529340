/*
 * Seeds the saved "remainingcoins" balance on first run, keeping any balance already stored, and
 * offers button handlers that load the coin-buying and options scenes.
 */
using UnityEngine;

public class allthefunctioncallbacks : MonoBehaviour {

	void Start () {
	if(!PlayerPrefs.HasKey("remainingcoins"))PlayerPrefs.SetInt("remainingcoins",2000000);
	}
	
	
	public void clickedoncoinsadditem(){
	Application.LoadLevel("buy coins scene");
	}
	
	public void clickedstore(){
	print("LOL GG WTF");
	Application.LoadLevel("generic options scene");
	}
	
	public void clickedonsettings(){
	
	}
	
	public void clickedonannouncement(){
	

	}

}
