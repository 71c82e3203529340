/*
 * Lays out a horizontal row of shop items as children of this object, one column per index. Start
 * finds four named child placeholders whose heights place each kind of element, then builds every
 * column. Each column gets a sprite, a name label, a price label and a buy hitbox. The hitbox
 * carries a butbutscript linked to its price label and index, and one-time items already marked
 * bought in PlayerPrefs are dimmed and made unclickable. The item count and rebuy flags then go to
 * the scene controller.
 */
using UnityEngine;

public class createGenericItemsScript : MonoBehaviour {
	//Number of items to create
	public int totalNoOfSprites;
	
	/// <summary>
	/// Indexed by item number; this and the other per-item arrays must each hold at least
	/// totalNoOfSprites entries, or createoptions throws an index error.
	/// </summary>
	public Sprite[] alltheimages;
	
	public string[] allthetext1;
	
	public int[] allthetext2;
	
	public bool[] canbuyagain;
	
	private Transform imgplace;
	private Transform text1place;
	private Transform text2place;
	private Transform buyplace;
	
	public int font_size;
	
	public Font char_font;
	
	public Material font_mat;
	
	public Transform option_controller;
	
	public Sprite buy_button;
	
	
	// Use this for initialization
	void Start () 
	{
		// Only direct children are searched, and a later child with the same name wins; a missing
		// placeholder leaves its field null, so createoptions fails on it.
		foreach(Transform child in transform)
		{
			if(child.gameObject.name=="imageplace")
				imgplace=child;
			
			if(child.gameObject.name=="buyplace")
				buyplace=child;
			
			if(child.gameObject.name=="tex_place1")
				text1place=child;
			
			if(child.gameObject.name=="tex_place2")
				text2place=child;
		}
		
		// Must run after the lookup, because every column reads the placeholders.
		createoptions();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void createoptions()
	{
		// Column spacing: item j sits at local x = 10*j, so item 3 is at x = 30.
		int moveposition=10;
		for(int j=0;j<totalNoOfSprites;j++)
		{
			
			Transform newimage;
			// A blank object serves as the template for Instantiate; the template is destroyed at
			// the end of this block so no empty object is left behind.
			Transform imagetemplate=new GameObject().transform;
			newimage=(Instantiate (imagetemplate, new Vector3 (moveposition*j,imgplace.position.y, 0), Quaternion.identity) as Transform);
			newimage.parent=this.transform;
			// Set after parenting so the offset is relative to this object.
			newimage.localPosition= new Vector3(moveposition*j,imgplace.localPosition.y,0);
			newimage.gameObject.name="Image"+j;
			newimage.gameObject.AddComponent<SpriteRenderer>();
			newimage.gameObject.GetComponent<SpriteRenderer>().sprite=alltheimages[j];
			Destroy(imagetemplate.gameObject);
			
			
			Transform text1;
			Transform text1template=new GameObject().transform;
			text1=(Instantiate (text1template, text1place.transform.localPosition, Quaternion.identity) as Transform);
			text1.parent=this.transform;
			text1.localPosition= new Vector3(moveposition*j,text1place.localPosition.y,text1place.localPosition.z);
			text1.gameObject.AddComponent<TextMesh>();
			text1.GetComponent<TextMesh>().alignment=TextAlignment.Center;
			text1.GetComponent<TextMesh>().anchor=TextAnchor.MiddleCenter;
			text1.GetComponent<TextMesh>().characterSize=0.1f;
			text1.GetComponent<TextMesh>().fontSize=font_size;
			text1.GetComponent<TextMesh>().font=char_font;
			text1.GetComponent<MeshRenderer>().material=font_mat;
			text1.GetComponent<TextMesh>().text=allthetext1[j];
			text1.gameObject.name="Items"+j+"text1";
			Destroy(text1template.gameObject);
			
			
			Transform text2;
			Transform text2template=new GameObject().transform;
			text2=(Instantiate (text2template, text2place.transform.localPosition, Quaternion.identity) as Transform);
			text2.parent=this.transform;
			text2.localPosition= new Vector3(moveposition*j,text2place.localPosition.y,text2place.localPosition.z);
			text2.gameObject.AddComponent<TextMesh>();
			text2.GetComponent<TextMesh>().alignment=TextAlignment.Center;
			text2.GetComponent<TextMesh>().anchor=TextAnchor.MiddleCenter;
			text2.GetComponent<TextMesh>().characterSize=0.1f;
			text2.GetComponent<TextMesh>().fontSize=font_size;
			text2.GetComponent<TextMesh>().font=char_font;
			text2.GetComponent<TextMesh>().color=new Color(206f/255f,152f/255f,58f/255f);
			text2.GetComponent<MeshRenderer>().material=font_mat;
			// Concatenating with an empty string turns the int price into text.
			text2.GetComponent<TextMesh>().text=""+allthetext2[j];
			text2.gameObject.name="Items"+j+"text2";
			Destroy(text2template.gameObject);
			
			//Make Hitboxes
			Transform buybutton;
			Transform buybuttontemplate=new GameObject().transform;
			buybutton=(Instantiate (buybuttontemplate, new Vector3 (moveposition*j,buyplace.position.y, 0), Quaternion.identity) as Transform);
			buybutton.parent=this.transform;
			buybutton.localPosition= new Vector3(moveposition*j,buyplace.localPosition.y,0);
			buybutton.gameObject.AddComponent<BoxCollider>();
			buybutton.gameObject.GetComponent<BoxCollider>().size=new Vector3(4.39f,1.45f,1f);
			buybutton.gameObject.AddComponent<butbutscript>();
			buybutton.gameObject.GetComponent<butbutscript>().text_assosiated=text2;
			buybutton.gameObject.GetComponent<butbutscript>().buttonnumber=j;
			// The name doubles as the PlayerPrefs key, so a saved purchase is tracked per item
			// index and per loaded level, e.g. "Buy 2 " plus the level name.
			buybutton.gameObject.name="Buy "+j+" "+Application.loadedLevelName;
			buybutton.gameObject.AddComponent<SpriteRenderer>().sprite=buy_button;
			// Rebuyable items stay enabled whatever is saved.
			if(canbuyagain[j])
			{
			}
			else
			{
				//Already bought
				if(PlayerPrefs.GetInt(buybutton.gameObject.name)==1)
				{
					// Turning off the collider stops clicks, and the alpha of 0.2 shows the button
					// as dimmed.
					buybutton.gameObject.GetComponent<BoxCollider>().enabled=false;
					buybutton.gameObject.GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f, 0.2f);
				}
			}
			
			
			
			
			
			Destroy(buybuttontemplate.gameObject);
			
			
		}
		
		// Runs once, after all columns exist; option_controller must carry a
		// genericItemsSceneController.
		option_controller.GetComponent<genericItemsSceneController>().addcampositions(totalNoOfSprites,canbuyagain);
		
		
	}
}
