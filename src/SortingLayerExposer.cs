/*
 * Applies the configured sorting layer and order to this object's MeshRenderer on Awake, so it can
 * be ordered among sprite layers.
 */
using UnityEngine;

public class SortingLayerExposer : MonoBehaviour {
	public int SortingOrder = 0;
	public string SortingLayerName = "Default";
	void Awake() 
	{
		gameObject.GetComponent<MeshRenderer>().sortingLayerName = SortingLayerName;
		gameObject.GetComponent<MeshRenderer>().sortingOrder = SortingOrder;
	}
}
