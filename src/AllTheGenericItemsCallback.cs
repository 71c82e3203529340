/*
 * Marks an item as owned by setting a PlayerPrefs flag named after it to 1. It then deducts the
 * item's price from the shared "remainingcoins" balance and refreshes the displayed count.
 */
using UnityEngine;

public class AllTheGenericItemsCallback : MonoBehaviour {
	
	public Transform globalcoins;
	public void clickedonitem(int noOfCoins,string name){
		PlayerPrefs.SetInt(name,1);
		
		print ("epended "+noOfCoins+"coins and purchased item"+name);
		removecoins(noOfCoins);
	}

	void removecoins(int coins){
		PlayerPrefs.SetInt("remainingcoins",PlayerPrefs.GetInt("remainingcoins")-coins);
			globalcoins.GetComponent<showcoins>().showremainingcoins();
	}

	public void clickedoncoinsadditem(){
		Application.LoadLevel("buy coins scene");
	}
}
