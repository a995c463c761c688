/*
 * Opens one of three game screens. Each handler activates transition1 and runs its Transition from
 * this object to the chosen game. Activation comes first, so the Transition component is active
 * when Run is called.
 */
using UnityEngine;

public class GameButton : Transition
{
    public GameObject GameOne;
    public GameObject GameTwo;
    public GameObject GameThree;

    public void GameOneButtonClick()
    {
        transition1.gameObject.SetActive(true);
        transition1.gameObject.GetComponent<Transition>().Run(gameObject, GameOne);
    }

    public void GameTwoButtonClick()
    {
        transition1.gameObject.SetActive(true);
        transition1.gameObject.GetComponent<Transition>().Run(gameObject, GameTwo);
    }

    public void GameThreeButtonClick()
    {
        transition1.gameObject.SetActive(true);
        transition1.gameObject.GetComponent<Transition>().Run(gameObject, GameThree);
    }
}
