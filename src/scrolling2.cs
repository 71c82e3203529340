/*
 * Scrolls a reel down 0.1 units per frame once scrolltime has passed, and pauses it while a
 * numberchecking2 countdown is running. Below y -37 it is moved to 37, and above 38 it is moved to
 * -36.1, so it loops. x is left as it is.
 */
using UnityEngine;

public class scrolling2 : MonoBehaviour {
    public static float scrolltime;
    public float timer11;
    public static bool mousedrag1;
    Vector3 temp;
    // Use this for initialization
    void Start()
    {
        mousedrag1 = true;
    }

    // Update is called once per frame
    void Update()
    {

        timer11 += Time.deltaTime;

        // This reel steps twice as far per frame as scrolling1's 0.05, so at a steady 30 frames
        // per second it covers 3 units per second.
        if (timer11 > scrolltime && !numberchecking2.timestarted)
        {
            temp = transform.position;
            temp.y -= 0.1f;
            transform.position = temp;
        }

        // Both jump targets stay inside the -37 to 38 band, so a jump never triggers the opposite
        // check straight away.
        if (transform.position.y < -37)
        {
            Vector3 temp = transform.position;
            temp.y = 37;
            temp.z = -0.1f;
            transform.position = temp;
        }
        if (transform.position.y > 38)
        {
            Vector3 temp = transform.position;
            temp.y = -36.1f;
            temp.z = -0.1f;
            transform.position = temp;
        }
    }
}
