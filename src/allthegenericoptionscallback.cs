/*
 * Holds the handlers that genericoptionscenecontroller calls when an option item or the coin icon
 * is clicked. Of these, only the first-item handler and clickedstore do anything: the first prints
 * a message and clickedstore loads the coin-buying scene.
 */
using UnityEngine;

public class allthegenericoptionscallback : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void clickedonfirstitem()
	{
		print("clicked on first item from func");
	}
	public void clickedonseconditem()
	{

	}
	
	public void clickedonthirditem()
	{
		
	}
	
	public void clickedonfourthitem()
	{
		
	}
	
	public void clickedonfifthitem()
	{
		
	}
	public void clickedonsixthitem()
	{
		
	}
	
	public void clickedonseventhitem()
	{
		
	}
	
	public void clickedoneighthitem()
	{
		
	}
	
	public void clickedonninthitem()
	{
		
	}
	
	public void clickedstore(){
	Application.LoadLevel("buy coins scene");
	}

}
