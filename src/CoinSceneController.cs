/*
 * Slides the main camera between coin-pack pages spaced 10 units apart on x, and forwards taps on
 * buy buttons. Update does nothing until addcampositions has run. An arrow tap, hit through
 * othercam, sets a click flag, and the next frame turns it into a move. The camera then steps 0.1
 * * multiplyingfactor per frame until it reaches the neighbouring page, and curr_pos_index,
 * prevpos and nextpos are updated. At the first or last page an arrow loads the betting scene
 * instead.
 */
using UnityEngine;

public class CoinSceneController : MonoBehaviour {

	bool leftclicked;
	bool rightclicked;
	bool movingleft;
	bool movingright;
	bool lastpos;
	public Camera othercam;
	/// <summary>
	/// Page x positions, set to 10 * index, so three pages give 0, 10 and 20.
	/// </summary>
	float[] allthecampositions;
	float prevpos;
	float currpos;
	int curr_pos_index;
	bool totalposset;
	public SpriteRenderer lefttick;
	public SpriteRenderer righttick;
	public Sprite lefttick_sprite;
	public Sprite righttick_sprite;
	public Sprite cross_sprite;
	public Transform allthefunccallbacks;
	bool firstpos = true;
	/// <summary>
	/// Starts at 10, the x of page 1, so the first rightward move has a target before any page is
	/// reached.
	/// </summary>
	float nextpos = 10f;
	public float multiplyingfactor = 1f;
	bool[] CanbuyAgain;
	
	// Use this for initialization
	void  Start () {
		
	}

	/// <summary>
	/// Called by CreateCoinsScript after it builds the pages. canbuyarr is only stored, and setting
	/// totalposset lets Update run.
	/// </summary>
	public void addcampositions(int number,bool[] canbuyarr){
		CanbuyAgain = canbuyarr;
		totalposset = true;
		allthecampositions = new float[number];
		for(int i =0 ; i< number; i++){
			allthecampositions[i] = 10f * i;
		}

	}
	
	// Update is called once per frame
	void  Update () {
		if (totalposset == true) {
			// firstpos and lastpos are recomputed from the index every frame, so they always match
			// the current page.
			if(curr_pos_index == 0){
				firstpos = true;
			}else{
				firstpos = false;
			}

			if(curr_pos_index == allthecampositions.Length -1){
				lastpos = true;
			}else{
				lastpos = false;
			}


			// The sprite is reassigned only when it differs, so the cross shows at the first page
			// and the arrow shows elsewhere.
			if(curr_pos_index == 0 && lefttick.sprite != cross_sprite){
				lefttick.sprite = cross_sprite;
			}else
			if(lefttick.sprite != lefttick_sprite && curr_pos_index != 0){
				lefttick.sprite = lefttick_sprite;
			}

			if(curr_pos_index == allthecampositions.Length-1 && righttick.sprite != cross_sprite){
				righttick.sprite = cross_sprite;
			}else
			if(righttick.sprite != righttick && curr_pos_index != allthecampositions.Length-1){
				righttick.sprite = righttick_sprite;
			}


			// arrow movements.
			if(leftclicked == true && movingleft == true && !firstpos){
				// The test uses the position before the step, so the camera can pass prevpos by up
				// to one step. With pages 0, 10 and 20 at index 2, it moves to about 10, the index
				// becomes 1, prevpos becomes 0 and nextpos becomes 20.
				if(Camera.main.transform.position.x > prevpos){
					Camera.main.transform.position = new Vector3(Camera.main.transform.position.x - 0.1f*multiplyingfactor,Camera.main.transform.position.y,Camera.main.transform.position.z);
				}else{
					
					curr_pos_index = curr_pos_index - 1;
					// Index 0 has no left neighbour, so prevpos is set to 0 instead of reading
					// index -1.
					if(curr_pos_index == 0){
						leftclicked = false;
						movingleft = false;
						prevpos = 0;
						nextpos = allthecampositions[curr_pos_index + 1]; 
					}else{
						leftclicked = false;
						movingleft = false;
						prevpos = allthecampositions[curr_pos_index - 1];
						nextpos = allthecampositions[curr_pos_index + 1];
					}
				}
			}
			
			if(rightclicked == true && movingright == true && !lastpos){
				if(Camera.main.transform.position.x < nextpos){
					Camera.main.transform.position = new Vector3(Camera.main.transform.position.x + 0.1f*multiplyingfactor,Camera.main.transform.position.y,Camera.main.transform.position.z);
				}else{
					
					curr_pos_index = curr_pos_index + 1;
					// At the last page nextpos is left unchanged, because index + 1 would be out
					// of range.
					if(curr_pos_index == allthecampositions.Length-1){
						rightclicked = false;
						movingright = false;
						prevpos = allthecampositions[curr_pos_index - 1];
					}else{
						rightclicked = false;
						movingright = false;
						prevpos = allthecampositions[curr_pos_index - 1];
						nextpos = allthecampositions[curr_pos_index + 1];
					}
				}
			}

			// A registered click becomes a move here. New arrow clicks are refused while either
			// moving flag is set.
			if(leftclicked == true && movingleft == false){
				if(!firstpos){
					movingleft = true;
				}else{
					// At the first page the back arrow leaves for the betting scene.
					Application.LoadLevel("bettingscenee");
					leftclicked = false;
				}
			}
			
			if(rightclicked == true && movingright == false){
				if(!lastpos){
					movingright = true;
				}else{
					Application.LoadLevel("bettingscenee");
					rightclicked = false;
				}
			}

			// scripting for various clicks
			if (Input.GetMouseButtonDown (0)) {
				// Buy buttons are hit by a 3D raycast from the main camera against the BoxCollider
				// that CreateCoinsScript adds. Their names, "Coins i", pass the "Coin" test.
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				RaycastHit hit;
				hit = new RaycastHit ();
				if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
					if (hit.collider.gameObject.name.Contains ("Coin")) {
						print ("object clicked " + hit.collider.gameObject.name);
						allthefunccallbacks.GetComponent<AllTheCoinsScreenCallbacks>().clickedonitem(hit.collider.gameObject.GetComponent<butbutscript>().forcoins,hit.collider.gameObject.name,hit.collider.gameObject.GetComponent<butbutscript>().formoney,hit.collider.gameObject.GetComponent<butbutscript>().my_id);
					}

				}

				// Arrows and the plus icon are tested with a ray from othercam, so they stay
				// clickable while the main camera slides.
				Ray rayt = othercam.ScreenPointToRay (Input.mousePosition);
				RaycastHit hitt;
				hitt = new RaycastHit ();
				if (Physics.Raycast (rayt, out hitt, Mathf.Infinity)) {
					if(hitt.collider.gameObject.name == "coins-plus-icon"){
						print ("object clicked " + hitt.collider.gameObject.name);
					}

					if( hitt.collider.gameObject.name == "back-arrow" && movingleft == false && movingright == false){
						leftclicked = true;
						print ("object clicked " + hitt.collider.gameObject.name);
					}

					if( hitt.collider.gameObject.name == "next-arrow" && movingright == false && movingleft == false ){
						rightclicked = true;
						print ("object clicked " + hitt.collider.gameObject.name);
					}
				}
			}
		}
	}
}
