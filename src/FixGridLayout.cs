/*
 * Resizes the grid layout's cells every frame so that three columns and four rows fit the screen,
 * keeping cells square.
 */
using UnityEngine;
using UnityEngine.UI;

public class FixGridLayout : MonoBehaviour {

    float h, w, spacing;
    public float offset;

	void Start () {
        offset = 0.0f;
        spacing = 6;

    }
	
	// Update is called once per frame
	void Update () {
        FixGrid();
    }

    public void FixGrid()
    {   
        Rect rect = gameObject.transform.root.GetComponent<RectTransform>().rect;
        print(rect.width/rect.height);

        h = Screen.height/4 - spacing;
        w = Screen.width/3 - 4;
        print(Screen.height);
       
        //bool control whoes more bigger than another value
        if (w > h)
        {
            GetComponent<GridLayoutGroup>().cellSize = new Vector3(h, h);
        }
        else
        {
            // Cells take the smaller size, found with integer division. For example, 1080x1920
            // gives h = 474 and w = 356, so the width plus offset is used.
            GetComponent<GridLayoutGroup>().cellSize = new Vector3(w + offset, w + offset);
        }

    }
}
