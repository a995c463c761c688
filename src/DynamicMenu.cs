using UnityEngine;
using System.Collections;
using UnityEngine.Events;


public class DynamicMenu : MonoBehaviour
{
    public GameObject dynamicGroup; // text ele then menu, group then menu
    private GameObject header;

    // Use this for initialization
    void Start()
    {
        header = GameObject.FindGameObjectWithTag("header");
    }

    private enum Boolean { Enable, Disable };
    // active then enable
    void OnEnable()
    {
        Resize();
        MenuEnable(Time.time);
    }
    // public function for resize all gameobject 
    public void Resize()
    {
        GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width / 4f, 0);

        // replaces the blank area
        dynamicGroup.GetComponent<dynamicGroup>().WidthX = GetComponent<RectTransform>().sizeDelta.x;
        dynamicGroup.GetComponent<dynamicGroup>().AnchoredPositionX = GetComponent<RectTransform>().sizeDelta.x;
    }

    void OnDisable()
    {
        MenuDisable();
    }

    /// <summary>
    /// Menu enable
    /// </summary>
    /// <param name="time">Current time</param>
    public void MenuEnable(float time)
    {
        StopAllCoroutines();
        StartCoroutine(Animation(Boolean.Enable));
    }

    /// <summary>
    /// Animation function for header
    /// </summary>
    /// <param name="value">enable or disable</param>
    /// <returns></returns>
    IEnumerator Animation(Boolean value)
    {

        print(value);
        float time = Time.time;
        float lerp = 0f;
        while ((Time.time - time) * 2 < 1)
        {
            yield return new WaitForEndOfFrame();

            float width = GetComponent<RectTransform>().sizeDelta.x; //get width from dynamic group width
            // enable or disable
            switch (value)
            {
                case Boolean.Enable:
                    lerp = Mathf.Lerp(width, 0, (Time.time - time) * 2); //Lerp from width to 0.
                    Resize(); // resize 
                    break;
                case Boolean.Disable:
                    lerp = Mathf.Lerp(0, width, (Time.time - time) * 2); ///Lerp from 0 to width.
                    break;
            }
            header.GetComponent<RectTransform>().offsetMax = new Vector3(lerp - width, 0); // stretch the blank area
            dynamicGroup.GetComponent<dynamicGroup>().AnchoredPositionX = lerp; // replaces the blank area
        }
    }

    /// <summary>
    /// DisableFunction
    /// </summary>
    public void MenuDisable()
    {
        StopAllCoroutines();
        StartCoroutine(Animation(Boolean.Disable));
    }
}
