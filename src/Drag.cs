/*
 * Lets a UI piece be dragged onto the scene sprite that has the same name. OnBeginDrag records the
 * piece in the static beingDragged and turns off raycast blocking, so drop targets under the
 * pointer, such as Slot, get events. OnDrag moves the piece to the pointer and hit-tests there. On
 * a name match it turns the target white, destroys the piece, and asks Parts whether this was the
 * last one.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Drag : MonoBehaviour,
    IBeginDragHandler, IEndDragHandler, IDragHandler
{
    public static GameObject beingDragged;
    Vector3 startPosition;
    Transform startParent;

    public void OnBeginDrag(PointerEventData eventData)
    {
        beingDragged = gameObject;
        startPosition = transform.position;
        startParent = transform.parent;
        GetComponent<CanvasGroup>().blocksRaycasts = false;
    }

    public void OnDrag(PointerEventData eventData)
    {

        // Uses the first camera in Camera.allCameras to convert the mouse position.
        Vector3 worldPosition = Camera.allCameras[0].ScreenToWorldPoint(Input.mousePosition);
        transform.position = worldPosition;

        // A zero direction makes this a point test at the pointer position.
        RaycastHit2D hit = Physics2D.Raycast(worldPosition, Vector3.zero);
        if(hit.collider != null && hit.collider.gameObject.name == gameObject.name)
        {
            
            hit.collider.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
            Destroy(gameObject,0);

            // The destroyed piece still counts until the end of the frame, which is why CheckChild
            // starting at −1 gives 0 here for the last piece.
            if(transform.parent.transform.parent.GetComponent<Parts>().CheckChild() == 0)
            {
                transform.parent.transform.parent.GetComponent<Parts>().FinalStage();
            }
        }
        
    }

    public void OnEndDrag(PointerEventData eventData)
    {   
        beingDragged = null;
        GetComponent<CanvasGroup>().blocksRaycasts = true;
        // Without a drop into a new slot, the piece goes back to the centre of its original
        // parent.
        if(transform.parent == startParent)
        {
            transform.localPosition = new Vector3(0,0,0);
            print("OnEndDrag");
        }
    }

}
