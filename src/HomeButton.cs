/*
 * Activates transition1 and runs its Transition from this object to Games.
 */
using UnityEngine;

public class HomeButton : Transition
{
    public GameObject Games;
    public void GameOneButtonClick()
    {
        transition1.gameObject.SetActive(true);
        transition1.gameObject.GetComponent<Transition>().Run(gameObject, Games);
    }
}
