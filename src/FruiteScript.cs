/*
 * Counts elapsed time, and while the object is dragged sets scrolling.mousedrag1 to false and
 * scrolling.scrolltime to four seconds past this object's clock. OnMouseDown records the object's
 * screen depth and its offset from the cursor's world point.
 */
using UnityEngine;

public class FruiteScript : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
		
		
	public float posX;
	public float posY;
	public float posZ; 
	public Vector3 mousePos;
	public Vector3 point;
	private float timer1;
	private int touchcount=0;
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
		timer1 += Time.deltaTime;
		
		
		if(gameObject.transform.position.y < -17.6)
		{
		}
		if(gameObject.transform.position.y > 17.4)
		{
		}
	}
	void OnMouseDown(){
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}		
	
	void OnMouseDrag(){
		
		scrolling.mousedrag1 = false;
		// timer1 counts from when this object started updating, so a drag 10 s in sets scrolltime
		// to 14.
		scrolling.scrolltime = timer1 + 4 ;
		
		
		
			
	}
}
