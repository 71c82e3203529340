/*
 * Runs the third reel's countdown, like the other two, and also owns the round. It shows the coin
 * total and a 60-second m:ss clock that loads ExitScene once time runs out. A frame where all
 * three reels' timer texts are non-empty counts as a match. That frame adds score and time, clears
 * the texts and zeroes all three static timers so each countdown resets on its next frame. When
 * the score passes Playbutton.betvalue, coins are paid out and the betting scene loads.
 */
using UnityEngine;

public class numberchecking2 : MonoBehaviour {

    public TextMesh timerr1, timerr2, timerr3, scorer,totalcoins,timerrcheck,maintimertext;

    public static float timer1;

    public static bool timestarted;

    /// <summary>
    /// maintimer holds the seconds left. The other two fields are its whole minutes and leftover
    /// seconds, used for display.
    /// </summary>
    float maintimer,maintimerminutes,maintimeremainder;
    public static int score;
    bool timer1start;
    float timecalc, timernext;
    int countt;

    // Use this for initialization
    void Start()
    {
        timer1 = Random.Range(10, 20);
        timer1start = false;
        timestarted = false;
        // A round starts with 60 seconds, and each match adds 20.
        maintimer = 60;
        score = 0;

    }

    // Update is called once per frame
    void Update()
    {
        totalcoins.text = PlayerPrefs.GetInt("remainingcoins").ToString("f0");

        // Uses minutes from the previous frame. Once maintimer drops below 0, for example to -0.3,
        // Floor(-0.3/60) gives -1, and the next frame requests ExitScene.
        if (maintimerminutes < 0f)
        {
            maintimertext.text = "00:00";
            Application.LoadLevel("ExitScene");
        }
        
        // Example: maintimer 65.4 gives minutes 1 and remainder 5, which displays as "1:05".
        maintimerminutes = Mathf.Floor(maintimer / 60);
        maintimeremainder = Mathf.Floor(maintimer%60);

        if (maintimeremainder < 10)
        {
            maintimertext.text = maintimerminutes.ToString("f0") + ":0" + maintimeremainder.ToString("f0");
        }
        else {
            maintimertext.text = maintimerminutes.ToString("f0") + ":" + maintimeremainder.ToString("f0");
        }
        maintimer -= Time.deltaTime;
        // All three texts are non-empty only while all three countdowns run at once, which is a
        // three-reel match.
        if ( timerr1.text != string.Empty && timerr2.text != string.Empty && timerr3.text != string.Empty)
        {
            score += 5;
            // Extends the round by 20 seconds per match.
            maintimer += 20;
            scorer.text =score.ToString();
            timerr1.text = string.Empty;
            timerr2.text = string.Empty;
            timerr3.text = string.Empty;
            // Zeroing each static timer1 sends every countdown to its reset branch on the next
            // frame, which clears timestarted and resumes scrolling.
            timer1 = 0;
            numberchecking.timer1 = 0;
            numberchecking1.timer1 = 0;
            // The payout is betvalue*2 + betvalue, three times the bet. For example, a bet of 10
            // adds 30 coins once the score exceeds 10.
            if (Playbutton.betvalue < score)
            {
                Debug.Log(Playbutton.betvalue);
                PlayerPrefs.SetInt("remainingcoins", PlayerPrefs.GetInt("remainingcoins") + Playbutton.betvalue * 2 + Playbutton.betvalue);
                Application.LoadLevel("bettingscenee");
            }

        }

        if (timerrcheck.text != string.Empty)
        {

        }
        // Clock compared with timernext, so a countdown starts only after 3 seconds of dwell.
        timecalc += Time.deltaTime;
        if (timer1start)
        {
            if (timer1 > 0)
            {
                timer1 -= Time.deltaTime;
                // The display is padded below 9.5 because "f0" rounding would otherwise leave a
                // single digit, for example 4.7 shows "05".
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
                timer1start = false;
                timer1 = Random.Range(10, 20);
                timerr1.text = string.Empty;
                timestarted = false;
            }
        }


    }


    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.tag == spritearray.tagg.ToString())
        {
            countt = 0;
        }
    }
    /// <summary>
    /// Sets the static timestarted flag, which stops scrolling2 until this countdown ends, and asks
    /// spritearray for a new target.
    /// </summary>
    void OnTriggerStay(Collider coll)
    {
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
        // Entering at clock 2.0 allows a start only after 5.0.
        if (coll.gameObject.tag == spritearray.tagg.ToString())
        {
            timernext = 0;
            timernext += timecalc + 3f;
        }
    }




}
