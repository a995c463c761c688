/*
 * Subclass of Transition with no members of its own, so it behaves exactly as Transition.
 */
using UnityEngine;

public class GameOneButton : Transition
{
    
}
