// Stands in for the watch-to-phone plugin and the Play Store behind it. A purchase is logged and answered
// unpaid: no coins, and no call back to the game (the phone's paid answer would be
// AllTheCoinsScreenCallbacks.buycoinsonphone). A toast is printed. There is no way to pay here.
using UnityEngine;

public class WearKit : MonoBehaviour {

	public void BuyItemFromPlayStore(string itemId){
		print("WearKit: buying " + itemId + " on the Play Store: not paid");
	}

	public void ShowToast(string text){
		print("WearKit toast: " + text);
	}
}
