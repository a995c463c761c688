/*
 * BigCharacter subclass that shows one entry of ImageCharacterArray, loads the matching
 * AnimalSounds clip and plays it on request.
 */
using UnityEngine;

using UnityEngine.UI;
public class Game2BigCharacter : BigCharacter {

    // Use this for initialization
    void Start () {
        Make();
	}
    public void SetSelection(int randomSelection)
    {
        // The same index selects from both arrays, so it must be valid for each.
        CharacterImage.GetComponent<Image>().sprite  = ImageCharacterArray[randomSelection];
        gameObject.GetComponent<AudioSource>().clip = AnimalSounds[randomSelection];

    }
	public void Play()
	{
        gameObject.GetComponent<AudioSource>().Play();
	}
	
	

}
