/*
 * Counts down for the reel that scrolling1 drives. An object whose tag matches spritearray.tagg
 * has to remain in the trigger for more than 3 seconds. After that, the countdown starts, the
 * static timestarted flag halts the reel, and spritearray.change asks for a new target sprite. The
 * remaining time is shown in timerr1 as two digits. At zero, the text is cleared, a new length is
 * rolled and the reel is released.
 */
using UnityEngine;

public class numberchecking1 : MonoBehaviour {

    public TextMesh timerr1;
    public TextMesh timerrcheck;
    /// <summary>
    /// Static, so numberchecking2 can set it to 0 and end this countdown on the next frame.
    /// </summary>
    public static float timer1;
    float timecalc, timernext;
    int countt;

    bool timer1start;
    public static bool timestarted;

    // Use this for initialization
    void Start()
    {
        // Random.Range with int bounds gives 10 through 19, inclusive of 10 and exclusive of 20.
        timer1 = Random.Range(10, 20);
        timer1start = false;
        timestarted = false;


    }

    // Update is called once per frame
    void Update()
    {



        if (timerrcheck.text != string.Empty)
        {

        }
        // Accumulated time, compared with timernext to enforce the entry delay.
        timecalc += Time.deltaTime;
        if (timer1start)
        {
            if (timer1 > 0)
            {
                timer1 -= Time.deltaTime;
                // "f0" rounds, so values above 9.5 already print as two digits. Anything lower
                // gets a leading "0", for example 3.2 gives "03".
                if (timer1 > 9.5)
                {
                    timerr1.text = timer1.ToString("f0");
                }
                else
                {
                    timerr1.text = "0" + timer1.ToString("f0");
                }
            }
            else
            {
                // The reset clears timestarted, which lets scrolling1 move the reel again, and
                // empties the text that numberchecking2 checks.
                timer1start = false;
                timer1 = Random.Range(10, 20);
                timerr1.text = string.Empty;
                timestarted = false;
            }
        }


    }


    void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == spritearray.tagg.ToString())
        {
            countt = 0;
        }
    }
    void OnTriggerStay(Collider coll)
    {
        // Only one countdown can start at a time because timestarted stays set until this
        // countdown ends.
        if (coll.gameObject.tag == spritearray.tagg.ToString() && timecalc > timernext && !timestarted)
        {
            timestarted = true;
            timernext = 0;
            timer1start = true;
            spritearray.change = true;
        }
    }
    void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == spritearray.tagg.ToString())
        {
            timernext = 0;
            // Entering at clock 4.0 delays any start until the clock passes 7.0.
            timernext += timecalc + 3f;
        }
    }



}
