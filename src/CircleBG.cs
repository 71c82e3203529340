using UnityEngine;

public class CircleBG : MonoBehaviour {

	float ZRotation;
	// Use this for initialization
	void  Start () {
		ZRotation = transform.rotation.z;
	
	}
	
	// Update is called once per frame
	void  Update () {
		if(ZRotation > -360f){
			ZRotation = ZRotation - 0.1f;
			transform.eulerAngles = new Vector3(0,0,ZRotation);
		}else{
			transform.eulerAngles = new Vector3(0,0,0);
			ZRotation = transform.rotation.z;
		}
	}
}
