/*
 * Drop target that takes a dragged piece only while it has no child. It reparents
 * Drag.beingDragged to itself. item returns the first child or null.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Slot : MonoBehaviour, IDropHandler
{
    // Start is called before the first frame update
    void Start()
    {

    }

    public GameObject item
    {
        get
        {
            if (transform.childCount > 0)
            {
                return transform.GetChild(0).gameObject;
            }
            return null;
        }

    }
    public void OnDrop(PointerEventData eventData)
    {
        print(item);

        if (!item)
        {
            // The new parent makes Drag.OnEndDrag skip its reset, so the piece stays in this slot.
            Drag.beingDragged.transform.SetParent(transform);
            return;

        }
    }
}
