/*
 * Pins this object's x to the position field on every frame and physics step, and lets the player
 * drag non-kinematic 2D bodies on layer 8 with a spring. A click hit on such a body creates a
 * kinematic "Rigidbody2D Dragger" with a SpringJoint2D once and reuses it later. The dragger is
 * moved to the hit point and connected to the body. DragObject then moves the anchor with the
 * cursor while the button is held, and restores the body's drag values on release.
 */
using UnityEngine;
using System.Collections;

public class DragRigidBody2D : MonoBehaviour {


	public bool attachToCenterOfMass;
	
	SpringJoint2D springJoint;

	public float position;
	public float distance=0.2f;
	public float damper=0.5f;
	public float frequency=8.0f;
	public float drag=1f;
	public float angularDrag=5f;
	
	void  FixedUpdate (){
		Vector2 pos = transform.position;
		pos.x = position;
		transform.position = pos;
	}

	void Update (){
		Vector2 pos = transform.position;
		pos.x = position;
		transform.position = pos;
		if (!Input.GetMouseButtonDown(0))
			return;

		Camera mainCamera = FindCamera();

		// 1 << 8 selects only layer 8. A zero-length cast from the cursor's world point returns
		// the collider under it.
		int coinsLayerMask = 1 << 8;
		RaycastHit2D hit = Physics2D.Raycast(mainCamera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero, Mathf.Infinity,coinsLayerMask);

		Debug.Log("Layermask: " + LayerMask.LayerToName(8));


		if(hit.collider != null){
			if(hit.rigidbody.isKinematic){
				return;
			}
			if(!hit.rigidbody.isKinematic){
				if (!springJoint)
				{
					GameObject go = new GameObject("Rigidbody2D Dragger");
					Rigidbody2D body = go.AddComponent<Rigidbody2D>();
					springJoint = go.AddComponent<SpringJoint2D>();
					// The dragger body is kinematic, so the spring pulls the target rather than
					// its own anchor.
					body.isKinematic = true;
				}
				
				springJoint.transform.position = hit.point;
				
				if (attachToCenterOfMass)
				{
					Debug.Log("Currently 'centerOfMass' isn't reported for 2D physics like 3D Physics - it will be added in a future release.");
				}
				
				springJoint.distance = distance;
				springJoint.dampingRatio = damper;
				springJoint.connectedBody = hit.rigidbody;
				// The coroutine is started by name, with hit.fraction as the distance along the
				// cursor ray.
				StartCoroutine ("DragObject", hit.fraction);
			}
		}



	}

	IEnumerator DragObject (float distance)
	{
		// The body's own drag values are saved so release can restore them. While held, the drag
		// and angularDrag fields apply.
		var oldDrag = springJoint.connectedBody.drag;
		var oldAngularDrag = springJoint.connectedBody.angularDrag;
		springJoint.connectedBody.drag= drag;
		springJoint.connectedBody.angularDrag = angularDrag;
		Camera mainCamera = FindCamera();

		while (Input.GetMouseButton (0))
		{
			var ray = mainCamera.ScreenPointToRay (Input.mousePosition);


			springJoint.transform.position = ray.GetPoint (distance);
			yield return null;
		}
		// Restoring is skipped if the connected body no longer exists when the button is released.
		if (springJoint.connectedBody)
		{
			springJoint.connectedBody.drag= oldDrag;
			springJoint.connectedBody.angularDrag = oldAngularDrag;
			springJoint.connectedBody = null;
		}
	}
	
	Camera FindCamera ()
	{
		if (camera)
			return camera;
		else
			return Camera.main;
	}
}
