using UnityEngine;

public class finalscore : MonoBehaviour {
	public TextMesh score;
	// Use this for initialization
	void  Start () {
	
	}
	
	// Update is called once per frame
	void  Update () {
		score.text = numberchecking2.score.ToString();
	
	}


}
