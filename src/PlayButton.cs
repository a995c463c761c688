/*
 * Hides transition1 at start. On click it activates transition1 and runs its Transition from
 * Homepage to GamePage.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour
{

    public GameObject transition1;
    public GameObject Homepage;
    public GameObject GamePage;
    // Start is called before the first frame update
    void Start()
    {
        transition1.SetActive(false);
        // A threshold of 1.0 means only fully opaque pixels of the image react to clicks.
        GetComponent<UnityEngine.UI.Image>().alphaHitTestMinimumThreshold = 1.0f;
    }

    public void ButtonClick(){
        transition1.SetActive(true);
        transition1.GetComponent<Transition>().Run(Homepage ,GamePage);
    }
}
