/*
 * Picks a random sprite from one of 17 slots and publishes its number as the static tagg. The
 * object's own tag is set to the same number. Setting the static change flag makes Update reroll
 * both.
 */
using UnityEngine;

public class spritearray : MonoBehaviour {

    public Sprite[] sprites;
    int spritenumber;

	// Use this for initialization
	void Start () {
        // The integer overload excludes the upper bound, so the index is 0 to 16 and sprites needs
        // at least 17 entries.
        spritenumber = Random.Range(0, 17);
        GetComponent<SpriteRenderer>().sprite = sprites[spritenumber];
       // The tag is the index plus 1, so tags "1" to "17" must exist in Unity's tag list, or the
       // assignment throws.
       tagg = spritenumber+1;
       gameObject.tag = tagg.ToString();
    }
    /// <summary>
    /// The numberchecking scripts compare trigger colliders' tags with this number.
    /// </summary>
    public static int tagg;
   public static bool change;
	// Update is called once per frame
	void Update () {
        // change is static, so if several objects carry this script, the first to update clears it
        // and is the only one to reroll.
        if (change) {
            change = false;
            spritenumber = Random.Range(0, 17);
            GetComponent<SpriteRenderer>().sprite = sprites[spritenumber];
            tagg = spritenumber+1;
            gameObject.tag = tagg.ToString();
        }
	}
}
