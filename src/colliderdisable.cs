using UnityEngine;

public class colliderdisable : MonoBehaviour {

    public TextMesh timerr;
    int i;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (timerr.text != string.Empty)
        {
            rigidbody.constraints = RigidbodyConstraints.FreezeAll;
            i = 1;
        }
        else {
            if (i == 1)
            {
                i = 0;
                rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
            }
        }
	}
}
