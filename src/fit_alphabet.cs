/*
 * Each frame sizes this grid from the width of the nearest LayoutElement, using square cells three
 * to a row, or one full-width column when three cells would be under 100 units.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class fit_alphabet : MonoBehaviour
{
    private float column = 3;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        float x = GetComponentInParent<LayoutElement>().GetComponent<RectTransform>().sizeDelta.x;
        // Width 240 gives 80, so one 240 cell; width 450 gives three 150 cells.
        if (x / column < 100)
        {
            GetComponent<GridLayoutGroup>().cellSize = new Vector2(x, x);
            GetComponent<GridLayoutGroup>().constraintCount = 1;

        }
        else
        {
            GetComponent<GridLayoutGroup>().cellSize = new Vector2(x / column, x / column);
            GetComponent<GridLayoutGroup>().constraintCount = (int)column;
        }

    }
}
