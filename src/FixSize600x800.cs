using UnityEngine;

public class FixSize600x800 : MonoBehaviour
{ 
    float width;
    float height;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    // Update is called once per frame
    void Update()
    {   
        width = transform.parent.GetComponent<RectTransform>().rect.height * 3 / 4;
        height = transform.parent.GetComponent<RectTransform>().rect.height;
        GetComponent<SpriteRenderer>().size = new Vector2(
            width,
            height
        );
    }
}
