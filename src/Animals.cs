/*
 * Maps a lowercase letter to an animal name and loads that animal's sprites from Resources.
 * SetAnimal and SetRandomAnimal both store the letter in selectedAlphabet and then call
 * ReloadAnimalsParts. That method fills CanvasSprite from "animals/<name>-assets/canvas" and
 * NOCanvasSprite from the matching "nocanvas" folder. Subclasses read the two arrays after a
 * reload.
 */
using UnityEngine;
using System.Collections;

public class Animals : MonoBehaviour
{
    /// <summary>
    /// Keys are the single lowercase letters a to z. Each value is used as it stands inside a
    /// resource path, so it must match the folder name.
    /// </summary>
    static Hashtable animals = new Hashtable (){
		{"a","aligator"},
		{"b","bear"},
		{"c","chicken"},
		{"d","dog"},
		{"e","elephant"},
		{"f","frog"},
		{"g","girafee"},
		{"h","horse"},
		{"i","iguana"},
		{"j","jellyfish"},
		{"k","koala"},
		{"l","lion"},
		{"m","mouse"},
		{"n","newt"},
		{"o","octopus"},
		{"p","penguin"},
		{"q","quarl"},
		{"r","rabbit"},
		{"s","squirrel"},
		{"t","turkey"},
		{"u","umbrella bird"},
		{"v","vulture"},
		{"w","wolf"},
		{"x","xenons dinosour"},
		{"y","yak"},
		{"z","zebra"}
	};

    public static string GetAnimal (string letter)
    {
        // A key not in the table, such as an uppercase letter, returns null here.
        return (string)animals [letter];
    }

    public string selectedAlphabet;
    public Sprite AnimalSprite;
    public Sprite[] CanvasSprite;
    public Sprite[] NOCanvasSprite;
    private string canvasFolderName = "canvas";
    private string noCanvasFolderName = "nocanvas";

    protected void SetRandomAnimal()
    {
        string prevAlphabet = selectedAlphabet;

        selectedAlphabet = RandomAlphabet();
        // Retries until the letter differs from the previous one, so two random picks in a row are
        // never the same animal.
        while(prevAlphabet == selectedAlphabet)
        {
            selectedAlphabet = RandomAlphabet();
        }
        ReloadAnimalsParts();
    }

    public void SetAnimal(string alphabet)
    {
        selectedAlphabet = alphabet;
        ReloadAnimalsParts();
    }

    public void ReloadAnimalsParts()
    {   
        CanvasSprite = Resources.LoadAll<Sprite>("animals/"+GetAnimal(selectedAlphabet)+"-assets/"+canvasFolderName);
        NOCanvasSprite = Resources.LoadAll<Sprite>("animals/"+GetAnimal(selectedAlphabet)+"-assets/"+noCanvasFolderName);
    }

    public static string RandomAlphabet()
    {
        // Random.Range with int arguments excludes the maximum, giving 0 to 25, so 'A' to 'Z'.
        // Lowercasing makes the result match the table keys.
        char letter = (char) ('A' + Random.Range(0, 26));
        return letter.ToString().ToLower();
    }
}
