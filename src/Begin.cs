/*
 * Drops the start screen's logo and leaf into place and hands control to the game. Start hides the
 * game object and finds the logo and the leaf by tag. Update does nothing while the logo's parent
 * reports zero width. Once the width is known, it places both elements on the first such frame and
 * then sets their y each frame from Anim.Ease.In. Playbutton shows the game and tells the parent
 * Home to start its upward exit.
 */
using UnityEngine;

public class Begin : MonoBehaviour
{

    // Start is called before the first frame update
    public float beginHeight;
    public float beginWidth;
    public GameObject game;
    private GameObject logo;
    private RectTransform logo_rect;
    private RectTransform logoParent;
    private float logoAnim;

    private GameObject leaf;
    private RectTransform leafRect;
    private RectTransform leafParent;
    private float leafAnim;

    private bool isZero;
    private bool oneAssignmentForLoop;

    void Start()
    {

        game.SetActive(false);


        logo = GameObject.FindGameObjectWithTag("logo");
        logo_rect = logo.GetComponent<RectTransform>();
        logoParent = logo.transform.parent.GetComponent<RectTransform>();


        leaf = GameObject.FindGameObjectWithTag("leaf");
        leafRect = leaf.GetComponent<RectTransform>();
        leafParent = leaf.transform.parent.GetComponent<RectTransform>();

        oneAssignmentForLoop = true;

    }


    // Update is called once per frame
    void Update()
    {

        // While the parent rect has zero width, nothing is positioned or animated.
        if (logoParent.rect.width == 0)
        {
            isZero = true;
        }
        if (logoParent.rect.width != 0)
        {
            isZero = false;
        }

        if (isZero == false)
        {
            // Initial positions are applied only on the first frame with a nonzero width, and
            // never again.
            if (oneAssignmentForLoop == true)
            { //initial position
                logo_rect.anchoredPosition = new Vector2(0, logoParent.rect.height);
                leafRect.anchoredPosition = new Vector2(0, leafRect.rect.height); //ekran disinda
                oneAssignmentForLoop = false;
            }

            // move anim

            logoAnim = Anim.Ease.In(logoParent.rect.height, 3f, Time.time, 2f);
            // The easing uses Time.time, which counts from application start rather than from when
            // this screen appeared.
            logo.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, logoAnim);

            leafAnim = Anim.Ease.In(leafParent.rect.height, 3f, Time.time, 2f);
            // The leaf uses the same curve with its sign flipped, so it moves down while the logo
            // moves up.
            leaf.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, (leafAnim * -1));


        }

    }
    public void Playbutton()
    {   
        game.SetActive(true);
        // pushTime lets Home measure its exit animation from this click, and isMovingTop starts
        // that animation. The parent must carry a Home component.
        gameObject.transform.parent.GetComponent<Home>().pushTime = Time.time;
        gameObject.transform.parent.GetComponent<Home>().isMovingTop = true;
        Debug.Log("sss");

        

    }


}
