/*
 * Slides the main camera between the x stops in allthecampositions when the back and next arrows
 * are clicked, and swaps each arrow's sprite for a cross at the ends. A click only raises
 * leftclicked or rightclicked. On the following frame the flag becomes movingleft or movingright,
 * and later frames step the camera until it reaches prevpos or nextpos. Then the index advances
 * and the two targets are recomputed. Clicks on other named objects are raycast from the main
 * camera or from othercam and forwarded to allthefunctioncallbacks.
 */
using UnityEngine;

public class mainstorecontroller : MonoBehaviour {

    private bool firstpos = true;
    private bool lastpos;
    bool leftclicked,rightclicked;
    public SpriteRenderer lefttick, righttick;
    public Sprite lefttick_sprite, righttick_sprite,cross_sprite;
    bool movingleft,movingright;
    /// <summary>
    /// Left target. It starts at the float default 0, which matches stop 0 while the index is 0.
    /// </summary>
    float prevpos;
    float currpos;
    public Camera othercam;
    int curr_pos_index;
    /// <summary>
    /// Camera x stops. curr_pos_index selects the current one, and the ends decide firstpos,
    /// lastpos and the cross sprites.
    /// </summary>
    float[] allthecampositions = { 0,10f,20f };

    /// <summary>
    /// Right target, starting at stop 1. It is updated only when a move finishes.
    /// </summary>
    float nextpos = 10;
    /// <summary>
    /// Scales the 0.1 per-frame step. For example, a factor of 2 covers a 10-unit gap in 50 frames.
    /// </summary>
    public float multiplyingfactor = 1;
    public Transform func_callbacks;

	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
    void Update() {
        // The end flags are recomputed from the index at the start of each frame, before they gate
        // the moves below.
        if (curr_pos_index == 0)
        {
            firstpos = true;
        }
        else {
            firstpos = false;
        }
        if (curr_pos_index == allthecampositions.Length - 1)
        {
            lastpos = true;
        }
        else {
            lastpos = false;
        }
        // Each sprite is assigned only when it differs, so an unchanged arrow is not reassigned
        // every frame.
        if (curr_pos_index == 0&&lefttick.sprite!=cross_sprite)
        {
            lefttick.sprite = cross_sprite;
        }
        else if (lefttick.sprite != lefttick_sprite&&curr_pos_index!=0) {
            lefttick.sprite = lefttick_sprite;
        }
        if (curr_pos_index == allthecampositions.Length - 1 && righttick.sprite != cross_sprite)
        {
            righttick.sprite = cross_sprite;
        }
        else if (righttick.sprite != righttick && curr_pos_index != allthecampositions.Length - 1)
        {
            righttick.sprite = righttick_sprite;
        } 
        // A move needs both flags. The click sets leftclicked, and the block further down turns it
        // into movingleft a frame later.
        if (leftclicked&&movingleft&&!firstpos) {           
            // The camera steps while it is still right of the target. It stops at the first x at
            // or past prevpos, with no snapping.
            if(Camera.main.transform.position.x>prevpos){ 
                Camera.main.transform.position=new Vector3(Camera.main.transform.position.x-0.1f*multiplyingfactor,Camera.main.transform.position.y,Camera.main.transform.position.z);
            }            
              
            else {
                        
                // Trace from index 2: prevpos is 10, so the index becomes 1, prevpos becomes stop
                // 0 (0) and nextpos becomes stop 2 (20).
                curr_pos_index = curr_pos_index - 1;
                if (curr_pos_index == 0)
                {
                  
                    leftclicked = false;
                    movingleft = false;
                    prevpos = 0;
                    // At index 0 there is no stop before this one, so prevpos is held at 0 and
                    // only nextpos is taken from the array.
                    nextpos = allthecampositions[curr_pos_index + 1];
                }
                else {

                    leftclicked = false;
                    movingleft = false;
                    prevpos = allthecampositions[curr_pos_index - 1];
                    nextpos = allthecampositions[curr_pos_index + 1];
                }
            }
        }
        // Mirrors the left move: the camera steps right until x reaches nextpos, then the index
        // goes up by one.
        if (rightclicked&&movingright&&!lastpos)
        {
            
            if (Camera.main.transform.position.x < nextpos)
            {
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x + 0.1f*multiplyingfactor,Camera.main.transform.position.y,Camera.main.transform.position.z);
            }
            else
            {
                // Trace from index 0: nextpos is 10, so the index becomes 1, prevpos becomes 0 and
                // nextpos becomes 20.
                curr_pos_index = curr_pos_index + 1;
                if (curr_pos_index == allthecampositions.Length - 1)
                {
                    rightclicked = false;
                    movingright = false;
                    // At the last index there is no further stop, so nextpos keeps its last value
                    // and only prevpos is updated.
                    prevpos = allthecampositions[curr_pos_index - 1];
                }
                else
                {
                    rightclicked = false;
                    movingright = false;
                    prevpos = allthecampositions[curr_pos_index - 1];
                    nextpos = allthecampositions[curr_pos_index + 1];
                }
            }
        }
        // At an end, the click flag is cleared so it cannot stay pending. Otherwise the move
        // starts on the next frame.
        if (leftclicked&&!movingleft) {
            if (!firstpos)
            {
                movingleft = true;
            }
            else {
                leftclicked = false;
            }
        }

        if (rightclicked && !movingright)
        {
            if (!lastpos)
            {
                movingright = true;
            }
            else
            {
                rightclicked = false;
            }
        }

        // Two raycasts are made from the same screen point, one through each camera, so objects
        // seen by either camera can be clicked.
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray =Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            if (Physics.Raycast(ray, out hit, Mathf.Infinity))
            {
                
                if (hit.collider.gameObject.name == "store")
                {
                    print("object clicked " + hit.collider.gameObject.name);
                    // The allthefunctioncallbacks component is looked up on func_callbacks at each
                    // click.
                    func_callbacks.GetComponent<allthefunctioncallbacks>().clickedstore();

                }
                else if (hit.collider.gameObject.name == "settings")
                {
                    print("object clicked " + hit.collider.gameObject.name);
                    func_callbacks.GetComponent<allthefunctioncallbacks>().clickedonsettings();
                }
                else if (hit.collider.gameObject.name == "announcement")
                {
                    print("object clicked " + hit.collider.gameObject.name);
                    func_callbacks.GetComponent<allthefunctioncallbacks>().clickedonannouncement();
                }
                
            }


            // othercam sees the coin icon and the arrows, so their screen positions do not depend
            // on where the main camera has slid.
            Ray ray1 =othercam.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit1 = new RaycastHit();

            if (Physics.Raycast(ray1, out hit1, Mathf.Infinity))
            {
                if (hit1.collider.gameObject.name == "coins-plus-icon")
                {
                    print("object clicked " + hit1.collider.gameObject.name);
                    func_callbacks.GetComponent<allthefunctioncallbacks>().clickedoncoinsadditem();
                }

                // An arrow click is ignored while a move is in progress, so a second click cannot
                // change targets mid-slide.
                if (hit1.collider.gameObject.name == "back-arrow" && !movingleft && !movingright)
                {
                    leftclicked = true;
                    print("object clicked " + hit1.collider.gameObject.name);
                }
                if (hit1.collider.gameObject.name == "next-arrow" && !movingright && !movingleft)
                {
                    rightclicked = true;
                    print("object clicked " + hit1.collider.gameObject.name);
                }
            }
        }
    }
}
