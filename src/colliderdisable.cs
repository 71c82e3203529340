/*
 * Locks this object's rigidbody completely while the linked timer text shows anything. Once the
 * text is cleared, it restores constraints that leave it free to move only along Y.
 */
using UnityEngine;

public class colliderdisable : MonoBehaviour {

    public TextMesh timerr;
    /// <summary>
    /// Set to 1 after a full freeze, so the Y-only constraints are applied once per unfreeze rather
    /// than every frame.
    /// </summary>
    int frozen;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (timerr.text != string.Empty)
        {
            rigidbody.constraints = RigidbodyConstraints.FreezeAll;
            frozen = 1;
        }
        else {
            if (frozen == 1)
            {
                frozen = 0;
                rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
            }
        }
	}
}
