using UnityEngine;
using UnityEngine.Events;

public class dynamicGroup : MonoBehaviour
{
    public GameObject Dynamic; // touch enable object 
    // getter and setter new PostionX
    public float AnchoredPositionX
    {
        set
        {
            GetComponent<RectTransform>().anchoredPosition = new Vector2(value, GetComponent<RectTransform>().anchoredPosition.y); ;
        }
        get { return GetComponent<RectTransform>().anchoredPosition.x; }
    }
    // getter and setter new WidthX
    public float WidthX
    {
        set
        {
            GetComponent<RectTransform>().sizeDelta = new Vector2(value, GetComponent<RectTransform>().sizeDelta.y); ;
        }
        get { return GetComponent<RectTransform>().sizeDelta.x; }
    }
    // Use this for initialization
    void Start()
    {

    }

    // this functions will be called when menu button pressed
    public void MenuButton()
    {
        // menu script enable then disable prefer you can add touch too or anything u like
        if (!Dynamic.GetComponent<DynamicMenu>().enabled)
            Dynamic.GetComponent<DynamicMenu>().enabled = true;
        else
            Dynamic.GetComponent<DynamicMenu>().enabled = false;

    }
}
