/*
 * Builds the coin shop pages at start. It finds four child anchors by name, then, for each of
 * totalNoOfSprites entries, creates an image, a coin-count label, a price label and a buy button,
 * spaced 10 units apart on local x. The arrays alltheimages, allthetext1, allthetext2 and
 * alltheitem_ids are read with the same index, so each needs at least totalNoOfSprites items. Each
 * button carries its pack's coins, price and id on a butbutscript. The page count is then passed
 * to CoinSceneController.
 */
using UnityEngine;

public class CreateCoinsScript : MonoBehaviour {

	public int totalNoOfSprites;
	public Sprite[] alltheimages;
	public int[] allthetext1;
	public float[] allthetext2;
	public string[] alltheitem_ids;
	Transform imgplace;
	Transform text1place;
	Transform text2place;
	Transform buyplace;
	public int font_size;
	public Font char_font;
	public Material font_mat;
	public Transform option_controller;
	public Sprite buy_button;
	// Use this for initialization
	void  Start () {
		// Only direct children are searched. A missing anchor leaves its field null, and
		// createoptions dereferences that field.
		foreach (Transform tr in transform) {
			if(tr.gameObject.name == "imageplace"){
				imgplace = tr;
			}
			if(tr.gameObject.name == "buyplace"){
				buyplace = tr;
			}
			
			if(tr.gameObject.name == "tex_place1"){
				text1place = tr;
			}	
			
			if(tr.gameObject.name == "tex_place2"){
				text2place = tr;
			}		
		}

	
		createoptions ();
	}
	
	// Update is called once per frame
	void  Update () {

	}

	void createoptions(){
		// Matches the 10-unit spacing in CoinSceneController.addcampositions, so camera stops land
		// on pages; entry 3, for example, sits at local x 30.
		float displacement = 10;
		bool[] canbaughtagain = null;
		for (int i = 0; i < totalNoOfSprites; i++) {

			// An empty object is made only to be cloned. The clone's position is overwritten by
			// localPosition after parenting, and the template is destroyed.
			Transform imagetemplate  = new GameObject().transform;
			Transform imageholder = Instantiate(imagetemplate, new Vector3 (displacement * i, imgplace.position.y , 0), Quaternion.identity) as Transform;
			imageholder.parent = transform;
			imageholder.localPosition = new Vector3(displacement*i,imgplace.localPosition.y,0);
			// The image is named "Image"+i, which lacks "Coin", so taps on it never reach the buy
			// callback.
			imageholder.gameObject.AddComponent<SphereCollider>();
			imageholder.gameObject.name = "Image"+i;
			imageholder.gameObject.AddComponent<SpriteRenderer>().sprite = alltheimages[i];

			Destroy(imagetemplate.gameObject);

			Transform text1template = new GameObject().transform;
			Transform text1holder = Instantiate(text1template,new Vector3(text1place.transform.localPosition.x ,text1place.transform.localPosition.y,text1place.transform.localPosition.z),Quaternion.identity) as Transform;
			text1holder.parent = transform;
			text1holder.localPosition = new Vector3(displacement*i,text1place.localPosition.y,text1place.localPosition.z);
			text1holder.gameObject.AddComponent<TextMesh>();
			text1holder.GetComponent<TextMesh>().alignment = TextAlignment.Center;
			text1holder.GetComponent<TextMesh>().anchor = TextAnchor.MiddleCenter;
			text1holder.GetComponent<TextMesh>().characterSize = 0.1f;
			text1holder.GetComponent<TextMesh>().fontSize = font_size;
			text1holder.GetComponent<TextMesh>().font = char_font;
			text1holder.GetComponent<MeshRenderer>().material = font_mat;
			text1holder.GetComponent<TextMesh>().text = ""+allthetext1[i];
			text1holder.gameObject.name = "Items"+i+"text1";


			Destroy(text1template.gameObject);

			Transform text2template = new GameObject().transform;
			Transform text2holder = Instantiate(text2template, new Vector3 (text2place.transform.localPosition.x ,text2place.transform.localPosition.y,text2place.transform.localPosition.z), Quaternion.identity) as Transform;
			text2holder.parent = transform;
			text2holder.localPosition = new Vector3(displacement*i,text2place.localPosition.y,text2place.localPosition.z);
			text2holder.gameObject.AddComponent<TextMesh>();
			text2holder.GetComponent<TextMesh>().alignment = TextAlignment.Center;
			text2holder.GetComponent<TextMesh>().anchor = TextAnchor.MiddleCenter;
			text2holder.GetComponent<TextMesh>().characterSize = 0.1f;
			text2holder.GetComponent<TextMesh>().fontSize = font_size;
			text2holder.GetComponent<TextMesh>().font = char_font;
			text2holder.GetComponent<TextMesh>().color = new Color(206f/255f,152f/255f,58f/255f);
			text2holder.GetComponent<MeshRenderer>().material = font_mat;
			text2holder.GetComponent<TextMesh>().text = "$"+allthetext2[i];
			text2holder.gameObject.name = "Items"+i+"text2";

			Destroy(text2template.gameObject);

			Transform buybuttontemplate = new GameObject().transform;
			Transform buybuttonholder = Instantiate(buybuttontemplate, new Vector3 (displacement*i, buyplace.position.y , 0), Quaternion.identity) as Transform;
			buybuttonholder.parent = transform;
			buybuttonholder.localPosition = new Vector3(displacement*i,buyplace.localPosition.y,0);
			// Gives CoinSceneController's 3D raycast something to hit. The size is set explicitly
			// because the sprite is added only afterwards.
			buybuttonholder.gameObject.AddComponent<BoxCollider>();
			buybuttonholder.GetComponent<BoxCollider>().size = new Vector3(4.39f,1.45f,1f);
			buybuttonholder.gameObject.AddComponent<butbutscript>();
			buybuttonholder.GetComponent<butbutscript>().formoney = allthetext2[i];
			buybuttonholder.GetComponent<butbutscript>().forcoins = allthetext1[i];
			buybuttonholder.GetComponent<butbutscript>().my_id=alltheitem_ids[i];
			// The name contains "Coin", which is how CoinSceneController recognises a buy button.
			buybuttonholder.gameObject.name = "Coins "+i;
			buybuttonholder.gameObject.AddComponent<SpriteRenderer>().sprite = buy_button;
			// Sorting order 10 draws the button above sprites left at the default order.
			buybuttonholder.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 10;
			Destroy(buybuttontemplate.gameObject);

		}

		// canbaughtagain is still null at this point and is passed unchanged.
		option_controller.GetComponent<CoinSceneController> ().addcampositions (totalNoOfSprites, canbaughtagain);
	}


}
