using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Manage big character when button clicked
/// </summary>
public class BigCharacter : MonoBehaviour
{

    // Big Character Array
    public Sprite[] ImageCharacterArray;

    // Audio source when button clicked
    public AudioClip[] AnimalSounds;
    public AudioClip[] AlphabetSounds;

    // Object Linked BigLetter
    public GameObject BigLetter;

    // Object Linked CharacterImage
    public GameObject CharacterImage;

    // Object linked Character Text
    public GameObject CharacterText;

    // Get sprite from Alphabet
    protected Dictionary<char, Sprite> fromAlphabettoSprite;

    // Get Audioclip from Alphabet
    protected Dictionary<char, AudioClip> fromAlphabettoSound;

    // Get AudioClip from Letter
    protected Dictionary<char, AudioClip> fromLettertoAlphabetSound;

    // Use this for initialization
    void Start()
    {
        Make();
    }

    // Fill Array
    public void Make()
    {

        // Define a and sound
        fromAlphabettoSprite = new Dictionary<char, Sprite>();
        fromAlphabettoSound = new Dictionary<char, AudioClip>();
        fromLettertoAlphabetSound = new Dictionary<char, AudioClip>();
        char letter = 'a';

        // Link sprite and sound
        for (int _index = 0; _index <= ImageCharacterArray.Length - 1; _index++)
        {

            //Map
            fromAlphabettoSprite.Add(letter, ImageCharacterArray[_index]);
            fromAlphabettoSound.Add(letter, AnimalSounds[_index]);
            fromLettertoAlphabetSound.Add(letter, AlphabetSounds[_index]);

            letter++;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.activeSelf && !GetComponent<AudioSource>().isPlaying)
        {
            CharacterImage.GetComponent<Button>().interactable = true;
        }
    }

    public void CharacterAnim()
    {
        gameObject.SetActive(true);
        GetComponent<AudioSource>().Play();

    }

    public void SetAlphabet(string letter)
    {
        // Convert to char
        char Cletter = System.Convert.ToChar(letter);
        // Character

        gameObject.SetActive(true);

        // Set audioClip
        GetComponent<AudioSource>().clip = fromAlphabettoSound[Cletter];
        // Set Sprite
        CharacterImage.GetComponent<Image>().sprite = fromAlphabettoSprite[Cletter];

        // set Name 
        CharacterText.GetComponent<Text>().text = CharacterImage.GetComponent<Image>().sprite.name.ToUpper();

        CharacterImage.GetComponent<Button>().interactable = false;
    }
}
