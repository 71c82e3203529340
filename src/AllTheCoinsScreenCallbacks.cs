/*
 * Keeps the coin balance in PlayerPrefs under "remainingcoins" and refreshes the on-screen count
 * after each change. clickedonitem records the chosen pack's coins and id, then starts a store
 * purchase through the WearKit object. buycoinsonphone later credits the recorded coins, so it
 * only works after clickedonitem. removecoins subtracts with no lower bound.
 */
using UnityEngine;

public class AllTheCoinsScreenCallbacks : MonoBehaviour {

	public Transform globalcoins;
	float money;
	int coins;
	string selecteditemid;

	public void clickedonitem(int noOfCoins,string name,float moneyrequired,string item_id){
		money = moneyrequired;
		coins = noOfCoins;
		selecteditemid = item_id;
		//buying an item from playstore.
		GameObject.Find("WearKit").GetComponent<WearKit> ().BuyItemFromPlayStore (item_id);
		GameObject.Find("WearKit").GetComponent<WearKit> ().ShowToast ("Please complete this transaction on your handheld device");
		print ("epended "+noOfCoins+"coins and purchased item"+name+"money required "+moneyrequired+"item id is "+item_id);
	}

	public void buycoinsonphone(string itemid){
		// The credit applies only when the returned id matches the last clicked pack, and the
		// stored id is not cleared afterwards.
		if(selecteditemid == itemid){
			PlayerPrefs.SetInt("remainingcoins",PlayerPrefs.GetInt("remainingcoins")+coins);
			globalcoins.GetComponent<showcoins>().showremainingcoins();
		}
	}

	public void successfullybaught(){

	}

	public void removecoins(int coins){
		PlayerPrefs.SetInt("remainingcoins",PlayerPrefs.GetInt("remainingcoins")-coins);
		globalcoins.GetComponent<showcoins>().showremainingcoins();
	}
}
