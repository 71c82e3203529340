/*
 * Pages a camera sideways through item stops 10 units apart and handles clicks on buy buttons, the
 * coin icon and the paging arrows. Nothing runs until addcampositions supplies the stop count and
 * the per-item rebuy flags. Each frame, Update refreshes the first and last page flags and the
 * arrow sprites, then steps any running camera move and starts a move a click has requested. It
 * then raycasts new clicks through the main camera for buy buttons and through othercam for the
 * on-screen controls. Click results go to AllTheGenericItemsCallback on allthefunccallbacks.
 */
using UnityEngine;

public class genericItemsSceneController : MonoBehaviour {
	/// <summary>
	/// leftclicked and rightclicked record an arrow click, while movingleft and movingright mark a
	/// camera move in progress.
	/// </summary>
	private bool firstpos=true;
	private bool leftclicked;
	private bool rightclicked;
	private bool movingleft;
	private bool movingright;
	
	private bool lastpos;
	
	public Camera othercam;
	
	private float[] allthecampositions;
	
	/// <summary>
	/// prevpos and nextpos are the x targets of the neighbouring stops; they start at 0 and 10, the
	/// neighbours of stop 0.
	/// </summary>
	private float prevpos;
	private float nextpos=10;
	
	private float currpos;
	
	private int curr_pos_index;
	
	private bool totalposset;
	
	public float multiplyingfactor=1;
	
	//a sprite renderer to detect when this thing gets to the first or the last page
	
	public SpriteRenderer lefttick;
	
	public SpriteRenderer righttick;
	
	public Sprite lefttick_sprite;
	public Sprite righttick_sprite;
	public Sprite cross_sprite;
	
	public Transform allthefunccallbacks;
	
	private bool[] CanbuyAgain;									//an array storing whether each item can be bought again
	
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Stores the rebuy flags and builds stops at x = 10*i, so a number of 3 gives 0, 10 and 20;
	/// setting totalposset switches Update on.
	/// </summary>
	public void addcampositions(int number,bool[] canbuyarr){
		CanbuyAgain=canbuyarr;
		totalposset=true;
		allthecampositions = new float[number];
		for(int i=0;i<number;i++)
		{
			allthecampositions[i]=10*i;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	if(totalposset==true)
	{
	if(curr_pos_index==0){firstpos=true;}
	else firstpos=false;
	if(curr_pos_index==allthecampositions.Length-1){
		lastpos=true;}
	else lastpos=false;
	
	if(curr_pos_index==0)
	{
		// An arrow at an end page shows cross_sprite, and the check before each assignment avoids
		// resetting the sprite every frame.
		if(lefttick.sprite!=cross_sprite)lefttick.sprite=cross_sprite;
	}
	
	else if((lefttick.sprite!=lefttick_sprite)&&curr_pos_index!=0)lefttick.sprite=lefttick_sprite;
	
	if(curr_pos_index==allthecampositions.Length-1)
	{
	    if(righttick.sprite!=cross_sprite)righttick.sprite=cross_sprite;
	}
	
	else if((righttick.sprite!=righttick)&&curr_pos_index!=allthecampositions.Length-1)righttick.sprite=righttick_sprite;
	
	
	if(leftclicked==true&&movingleft==true)
	{
	if(firstpos==false)
	{
	// Each frame moves the camera 0.1 × multiplyingfactor, so with a factor of 1 a 10-unit page
	// takes about 100 frames. The move ends on the first frame x is no longer above prevpos.
	if(Camera.main.transform.position.x>prevpos){
		Camera.main.transform.position= new Vector3(Camera.main.transform.position.x-0.1f*multiplyingfactor,Camera.main.transform.position.y,Camera.main.transform.position.z);
	}
	else{
		curr_pos_index=curr_pos_index-1;
		if(curr_pos_index==0){ 
			leftclicked=false;
			// Stop 0 has no left neighbour, so prevpos becomes 0 and only nextpos is read from the
			// stops.
			movingleft=false;prevpos=0;nextpos=allthecampositions[curr_pos_index+1];}
		else
		{
			leftclicked=false;
			movingleft=false;
			prevpos=allthecampositions[curr_pos_index-1];
			nextpos=allthecampositions[curr_pos_index+1];
		}
	}
	}
	}
	
	if(rightclicked==true&&movingright==true)
	{
	if(lastpos==false)
	{
	if(Camera.main.transform.position.x<nextpos){
		Camera.main.transform.position= new Vector3(Camera.main.transform.position.x+0.1f*multiplyingfactor,Camera.main.transform.position.y,Camera.main.transform.position.z);
	}
	else{
		curr_pos_index=curr_pos_index+1;
		if(curr_pos_index==allthecampositions.Length-1){ 
			rightclicked=false;
			// At the last stop only prevpos is updated; lastpos then blocks right moves, so
			// nextpos is not read.
			movingright=false;prevpos=allthecampositions[curr_pos_index-1];}
		else
		{
			rightclicked=false;
			movingright=false;
			prevpos=allthecampositions[curr_pos_index-1];
			nextpos=allthecampositions[curr_pos_index+1];
		}
		
	}
	}
	}
	
	// This check runs after the move step, so a click starts moving on the next Update; at an end
	// page the click is dropped instead.
	if(leftclicked==true&&movingleft==false)
	{
		if(firstpos==false)
		{movingleft=true;}else{
			leftclicked=false;
		}
	}
	
	if(rightclicked==true&&movingright==false)
	{
		if(lastpos==false){movingright=true;}else rightclicked=false;
	}
	
	if (Input.GetMouseButtonDown(0))
	{
	Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
	RaycastHit hit = new RaycastHit();
	if (Physics.Raycast(ray, out hit,Mathf.Infinity)) {
		 if(hit.collider.gameObject.name.Contains("Buy")){
			print("object clicked "+hit.collider.gameObject.name);
			// The price is read from the button's associated TextMesh with int.Parse, so that text
			// must be a plain integer or the parse throws. The button's name is passed along with
			// it.
			allthefunccallbacks.GetComponent<AllTheGenericItemsCallback>().clickedonitem(int.Parse(hit.collider.gameObject.GetComponent<butbutscript>().text_assosiated.GetComponent<TextMesh>().text),hit.collider.gameObject.name);
			// If the item cannot be bought again, its button's collider is switched off so later
			// raycasts miss it, and the sprite is faded to 20% opacity; buttonnumber must be a
			// valid index into CanbuyAgain.
			if(CanbuyAgain[hit.collider.gameObject.GetComponent<butbutscript>().buttonnumber]==false)
			{
				hit.collider.gameObject.GetComponent<BoxCollider>().enabled=false;
				hit.collider.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.2f);
			}
		}
	}
	// A second ray goes through othercam on the same click, where the coin icon and arrows are
	// hit.
	Ray ray1 = othercam.ScreenPointToRay (Input.mousePosition);
	RaycastHit hit1 = new RaycastHit();
	if (Physics.Raycast(ray1, out hit1,Mathf.Infinity)) {
		 if(hit1.collider.gameObject.name=="coins-plus-icon"){
			print("object clicked "+hit1.collider.gameObject.name);
			allthefunccallbacks.GetComponent<AllTheGenericItemsCallback>().clickedoncoinsadditem();
		}
		
		// Arrow clicks count only while no move runs, so each click moves exactly one page.
		if(hit1.collider.gameObject.name=="back-arrow"&&movingleft==false&&movingright==false){
			leftclicked=true;
			print("object clicked "+hit1.collider.gameObject.name);
		}
		if(hit1.collider.gameObject.name=="next-arrow"&&movingright==false&&movingleft==false){
			rightclicked=true;
			print("object clicked "+hit1.collider.gameObject.name);
		}
	}
	}
	}
	}
}
