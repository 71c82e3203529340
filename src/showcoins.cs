/*
 * Keeps this object's TextMesh showing the saved "remainingcoins" value. Update polls the
 * preference each frame and redraws only when the value differs from the last one seen. setcoins
 * stores a count and formats it with group separators.
 */
using UnityEngine;

public class showcoins : MonoBehaviour {

    /// <summary>
    /// oldcoins is the last value drawn, compared each frame to detect a change. startingcoins
    /// holds the value most recently read.
    /// </summary>
    int oldcoins,startingcoins;
    int mynoofcoins;
	// Use this for initialization
	void Start () {
        oldcoins = PlayerPrefs.GetInt("remainingcoins");
        startingcoins = PlayerPrefs.GetInt("remainingcoins");
        // A saved total of zero is not drawn at start. Update also skips it, because oldcoins
        // already equals 0.
        if (startingcoins != 0) {
            setcoins(startingcoins);

        }

	}

	
    public void setcoins(int noofcoins){
        mynoofcoins = noofcoins;
        showthecoins();
    }
   

    public void showremainingcoins() {
        startingcoins = PlayerPrefs.GetInt("remainingcoins");
        print(startingcoins);
        if (PlayerPrefs.HasKey("remainingcoins"))
        {
            setcoins(startingcoins);

        }
    }

    void Update() {
        // This compares against the cached value, so the text is rebuilt only on frames where the
        // total changed.
        if (PlayerPrefs.GetInt("remainingcoins") != oldcoins) {
            showremainingcoins();
            oldcoins = PlayerPrefs.GetInt("remainingcoins");
        }
    }
    
    void showthecoins() {
        // "n0" adds group separators and no decimals, so 12345 shows as "12,345" under an English
        // culture.
        string thecoins = string.Format("{0:n0}", mynoofcoins);
        GetComponent<TextMesh>().text = thecoins;
    }
}
