using UnityEngine;

public class FixSize600x800 : MonoBehaviour
{ 
    float value;
    float value2;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    // Update is called once per frame
    void Update()
    {   
        value = transform.parent.GetComponent<RectTransform>().rect.height * 3 / 4;
        value2 = transform.parent.GetComponent<RectTransform>().rect.height;
        GetComponent<SpriteRenderer>().size = new Vector2(
            value,
            value2
        );
    }
}
