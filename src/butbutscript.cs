/*
 * Holds per-button data: CreateCoinsScript fills forcoins, formoney and my_id, and
 * CoinSceneController reads them on a tap.
 */
using UnityEngine;


public class butbutscript : MonoBehaviour {
	public Transform text_assosiated;
	public int buttonnumber;
	public float formoney;
	public int forcoins;
	public string my_id;
}
