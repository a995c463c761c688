using UnityEngine;
using UnityEngine.UI;

public class Alpha : MonoBehaviour
{
    public float alpha = 1.0001F;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Image>().alphaHitTestMinimumThreshold = alpha;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
