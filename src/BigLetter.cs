using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Manage Bigletter object
/// </summary>
public class BigLetter : MonoBehaviour
{

    // Object linked Big char begin disable
    public GameObject BigCharacter;

    // Object linked background
    public GameObject Background;

    // Object click on BigLetter
    public void ButtonClick(string letter, string lastClicked)
    {

        GetComponent<Animator>().Rebind();
        GetComponent<Animator>().Play("Show");
        BigCharacter.SetActive(false);

        // Set New Character 
        BigCharacter.GetComponent<BigCharacter>().SetAlphabet(letter);

        // Set New Text
        GetComponent<Text>().text = letter.ToUpper();

        // Set New Background
        Background.GetComponent<BG>().BgColor(letter, lastClicked);

        // Set Function for this button
        gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        gameObject.GetComponent<Button>().onClick.AddListener(() =>
        {
            ClickBigLetter(letter);

        });

    }

    public void ClickBigLetter(string letter)
    {
        BigCharacter.GetComponent<BigCharacter>().CharacterAnim();
    }



}
