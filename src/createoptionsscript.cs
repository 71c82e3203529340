/*
 * Builds a horizontal row of clickable option items at startup, each a sprite with two text
 * labels, and then tells the scene controller how many pages there are. Start first finds the two
 * child placeholders whose y and z set the label rows. createoptions then spawns every item under
 * this object at 10-unit x steps. The item names and the spacing match what
 * genericoptionscenecontroller expects for clicks and camera stops.
 */
using UnityEngine;

public class createoptionsscript : MonoBehaviour {

	// Use this for initialization
	
	public int totalNoOfSprites;
	/// <summary>
	/// alltheimages, allthetext1 and allthetext2 each need at least totalNoOfSprites entries,
	/// because createoptions indexes all three by item number.
	/// </summary>
	public Sprite[] alltheimages;
	public string[] allthetext1;
	public string[] allthetext2;
	
	/// <summary>
	/// Set in Start from children named tex_place1 and tex_place2. createoptions reads only their y
	/// and z, so both children must exist before it runs.
	/// </summary>
	private Transform text1place;
	private Transform text2place;
	
	public int font_size;
	
	public Font char_font;
	public Material font_mat;
	
	public Transform option_controller;
	
	void Start () {
	foreach(Transform child in transform)
		{
			if(child.gameObject.name=="tex_place1")
			{
				text1place=child;
			}
			if(child.gameObject.name=="tex_place2")
			{
				text2place=child;
			}
		}
		createoptions();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void createoptions(){
	
	// Matches the 10-unit stops that addcampositions builds, so item 3 sits at x = 30, which is
	// the camera stop for page 3.
	int gapbetween_items=10;
	
	for(int i = 0;i<totalNoOfSprites;i++)
	{
		Transform tf = new GameObject().transform;
		// Instantiate sets a world position and parenting keeps it, so the lines below reset
		// localPosition to place the clone relative to this object.
		Transform newtf = Instantiate(tf,new Vector3(gapbetween_items*i,0,0), Quaternion.identity) as Transform;
		newtf.transform.parent = transform;
		newtf.transform.localPosition = new Vector3(gapbetween_items*i,0,0);
		// The controller's raycast hits this collider, and its switch matches the name "Item"+i,
		// for example "Item0".
		newtf.gameObject.AddComponent<SphereCollider>();
		newtf.GetComponent<SphereCollider>().radius=2.71f;
		newtf.gameObject.name = "Item"+i;
		newtf.gameObject.AddComponent<SpriteRenderer>().sprite = alltheimages[i];
		// Only the clone stays in the scene; the temporary object used as the template is
		// destroyed.
		Destroy(tf.gameObject);
		
		Transform tf1 = new GameObject().transform;
		Transform newtf1 = Instantiate(tf1,text1place.transform.localPosition, Quaternion.identity) as Transform;
		newtf1.transform.parent = transform;
		newtf1.transform.localPosition = new Vector3(gapbetween_items*i,text1place.localPosition.y,text1place.localPosition.z);
		// Adding a TextMesh also adds the MeshRenderer that the material assignment below relies
		// on.
		newtf1.gameObject.AddComponent<TextMesh>();
		newtf1.GetComponent<TextMesh>().alignment=TextAlignment.Center;
		newtf1.GetComponent<TextMesh>().anchor=TextAnchor.MiddleCenter;
		newtf1.GetComponent<TextMesh>().characterSize=0.1f;
		newtf1.GetComponent<TextMesh>().fontSize=font_size;
		newtf1.GetComponent<TextMesh>().font=char_font;
		newtf1.GetComponent<MeshRenderer>().material=font_mat;
		newtf1.GetComponent<TextMesh>().text=allthetext1[i];
		newtf1.gameObject.name="Items"+i+"text1";
		Destroy(tf1.gameObject);
		
		Transform tf2 = new GameObject().transform;
		Transform newtf2 = Instantiate(tf2,text2place.transform.localPosition, Quaternion.identity) as Transform;
		newtf2.transform.parent = transform;
		newtf2.transform.localPosition = new Vector3(gapbetween_items*i,text2place.localPosition.y,text2place.localPosition.z);
		newtf2.gameObject.AddComponent<TextMesh>();
		newtf2.GetComponent<TextMesh>().alignment=TextAlignment.Center;
		newtf2.GetComponent<TextMesh>().anchor=TextAnchor.MiddleCenter;
		newtf2.GetComponent<TextMesh>().characterSize=0.1f;
		newtf2.GetComponent<TextMesh>().fontSize=font_size;
		newtf2.GetComponent<TextMesh>().font=char_font;
		newtf2.GetComponent<MeshRenderer>().material=font_mat;
		newtf2.GetComponent<TextMesh>().text=allthetext2[i];
		newtf2.gameObject.name="Items"+i+"text2";
		Destroy(tf2.gameObject);
	}
	
	// Called after the loop, once every item exists, so the controller builds one camera stop per
	// item; option_controller must carry genericoptionscenecontroller.
	option_controller.GetComponent<genericoptionscenecontroller>().addcampositions(totalNoOfSprites);
	}
}
