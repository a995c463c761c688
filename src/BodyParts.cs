/*
 * Animals subclass that selects "b" in Awake, so both sprite arrays are filled before the FullBody
 * and Parts children build their slots in Start.
 */
using UnityEngine;

public class BodyParts : Animals
{

    // Use this for initialization
    void Start(){

    }
    void Awake()
    {   
        SetAnimal("b");
    }
    public void Reload()
    {   
        SetRandomAnimal();
        print(selectedAlphabet);
        // Reload expects FullBody on child 0 and Parts on the first child of child 1. It clears
        // both before rebuilding them from the new letter's sprites.
        transform.GetChild(0).GetComponent<FullBody>().DestroyChilds();
        transform.GetChild(1).GetChild(0).GetComponent<Parts>().DestroyChilds();
        transform.GetChild(0).GetComponent<FullBody>().CreateSlot();
        transform.GetChild(1).GetChild(0).GetComponent<Parts>().CreateSlot();
    }


    GameObject CreateGameObject ()
    {
        return Instantiate (new GameObject(), transform);
    }

}
