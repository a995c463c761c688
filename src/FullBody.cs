/*
 * Builds the outline figure with one slot prefab instance per NOCanvasSprite of the parent
 * BodyParts. Each instance is named after its sprite, which is the name Drag compares against.
 * DestroyChilds clears the instances before BodyParts rebuilds them.
 */
using UnityEngine;

public class FullBody : MonoBehaviour
{   
    public GameObject slot;
    // Use this for initialization
    void Start()
    {   
        CreateSlot();
    }

    public void DestroyChilds()
    {
        foreach (Transform child in transform) 
        {
            Destroy(child.gameObject);
        }
    }

    public void CreateSlot()
    {   
        foreach (Sprite sprite in gameObject.transform.parent.GetComponent<BodyParts>().NOCanvasSprite)
        {
            GameObject slot2 = Instantiate (slot, transform);
            slot2.name = sprite.name;
            slot2.transform.GetComponent<SpriteRenderer>().name = sprite.name;
            slot2.transform.GetComponent<SpriteRenderer>().sprite = sprite;
            // The collider is added after the sprite is set, so it takes the sprite's outline for
            // Drag's raycast.
            slot2.AddComponent<PolygonCollider2D>().autoTiling = true;
        }

    }
    
    // Update is called once per frame
    void Update()
    {

    }
}
