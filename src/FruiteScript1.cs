/*
 * Counts elapsed time, and while the object is dragged sets scrolling1.mousedrag1 to false and
 * scrolling1.scrolltime to four seconds past this object's clock.
 */
using UnityEngine;

public class FruiteScript1 : MonoBehaviour {
		

		
		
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
		
		void OnMouseDrag(){
			
			scrolling1.mousedrag1 = false;
			// A drag 10 s after this object began updating sets scrolltime to 14.
			scrolling1.scrolltime = timer1 + 4 ;
			
			
			
			
		}
}
