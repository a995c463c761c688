/*
 * Slides the home screen off the top after play is pressed and back down from the home button.
 * Begin sets pushTime and isMovingTop. Update then raises the panel with Anim.Ease.Out until the
 * panel passes 1.5 screen heights, and then hides it. HomeButtonOnClick reactivates the panel and
 * records its y and the click time. Update then eases it down to 0 and hides the game it was
 * given.
 */
using UnityEngine;

public class Home : MonoBehaviour
{

    private GameObject game;

    private GameObject begin;
    private float begin_height;
    public bool isMovingTop;
    public bool isMovingBottom;
    public float pushTime;

    private float startTime;
    private float homeClickTime;
    private float thisPositionY;


    // Start is called before the first frame update
    void Start()
    {
        isMovingTop = false;
        //Homepage move Top time
        begin = GameObject.FindGameObjectWithTag("Begin");
        begin_height = begin.GetComponent<RectTransform>().rect.height;
        Debug.Log(begin_height);
        startTime = Time.time;
        Debug.Log(startTime);
    }

    // Update is called once per frame
    void Update()
    {   
        //Screen adjustment
        GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);

        if (isMovingTop == true) //Screen exit motion top 
        {
            float lerp = Anim.Ease.Out((Time.time - pushTime), 6f);

            // Screen.height is an int, so the limit uses integer division: 1080 gives 1080 + 540 =
            // 1620, and 1081 gives 1081 + 540 = 1621.
            if (lerp <= ((Screen.height) + ((Screen.height) / 2)))
            {
                this.MoveY(lerp);//move rendering height

            }
            if (lerp > ((Screen.height) + ((Screen.height) / 2)))
            {

                this.gameObject.SetActive(false);
                isMovingTop = false;
            }
        }

        if (isMovingBottom == true) //screen exit motion bottom
        {

            float lerp = Anim.Ease.In(thisPositionY, 2f, Time.time - homeClickTime, 1);
            Debug.Log(lerp);
            MoveY(lerp);

            // Snaps to exactly 0, because the last eased value can fall below zero.
            if (lerp <= 0)
            {
                MoveY(0);
                game.SetActive(false);
                isMovingBottom = false;

            }

        }
    }

    public void HomeButtonOnClick(float time, GameObject alphabetgame)
    {
        game = alphabetgame;
        homeClickTime = time;
        isMovingBottom = true;
        thisPositionY = gameObject.GetComponent<RectTransform>().anchoredPosition.y;
        // The upward exit deactivated this object, and Update does not run while it is inactive,
        // so it is reactivated here.
        gameObject.SetActive(true);
    }


    private void MoveY(float move)
    {
        GetComponent<RectTransform>().anchoredPosition = new Vector3(0, move);

    }
}
