/*
 * Builds the palette of draggable pieces. It creates one slot prefab per CanvasSprite of the
 * BodyParts two levels up, names them Slot_1, Slot_2 and so on, and puts each sprite on the slot's
 * first child Image. CheckChild reports how many pieces remain. Drag uses it to call FinalStage,
 * which plays the confetti.
 */
using UnityEngine;

public class Parts : MonoBehaviour
{   public GameObject particle1;
    public GameObject slot;
    void Start()
    {
        CreateSlot();
    }

    public void CreateSlot()
    {   
        var sprites = gameObject.transform.parent.gameObject.transform.parent.GetComponent<BodyParts>().CanvasSprite;
        int slotNumber = 0;
        foreach (Sprite sprite in sprites)
        {   
            slotNumber++;
            GameObject slot1 = Instantiate (slot, transform);
            slot1.name = "Slot_" + slotNumber;
            // The image object takes the sprite's name, which Drag compares with the FullBody
            // object names.
            slot1.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().name = sprite.name;
            slot1.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = sprite;
        }

    }

    public int CheckChild()
    {
        // The sum of all slot children starts at −1. With three slots holding one piece each, it
        // returns 2. It returns 0 when one piece remains.
        int returnValue = -1;
        
        foreach (Transform child in transform)
        {   
            returnValue = returnValue + child.gameObject.transform.childCount;
        }

        return returnValue;
    }

    public void FinalStage()
    {
        particle1.GetComponent<Confetti>().Play();
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, so the children are still present while the
    /// loop runs.
    /// </summary>
    public void DestroyChilds()
    {
        foreach (Transform child in transform) 
        {
            Destroy(child.gameObject);
        }
    }
}
