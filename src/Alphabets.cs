/*
 * Builds a row of flip buttons from parallel sprite and clip arrays and animates them as two-sided
 * cards, with the letter sprite on the front and the character sprite on the back. A click plays
 * the letter's clip. The buttonOn coroutine then turns the clicked card to its back, and
 * LastButtonOFF turns the previous card to its front. For the plain Alphabets type, a click also
 * drives the BigLetter and BigCharacter panels. A "refresh" button runs AlphabetTurn over every
 * card, and the doTurnAlphabetTurned flag picks which way the next refresh turns. Subclasses use
 * CreateRandomButtons and the SetRandom hooks to build a quiz of distinct random letters with one
 * chosen answer.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

/// <summary>
/// Create and manage Alphabets Button from the AlphabetLetters array
/// </summary>
public class Alphabets : MonoBehaviour
{

    // Make alphabet button
    public GameObject dynamicContent;

    // All Alphabets
    public Sprite[] alphabetLetters;

    // Alphabets Voice
    public AudioClip[] alphabetClip;

    // Alphabets animate
    public Sprite[] characterButton;

    // Alphabets Big Text
    public GameObject BigLetter;

    // Show Character on Click
    public GameObject BigCharacter;

    // control selection
    public int RandomSelection = 0;

    // turn all Alphabets Turned
    private string turnedClicked;
    // Button clicked 
    protected string Clicked;

    // Button lastClicked
    protected string lastClicked;

    // For turn Button
    private float buttonTime;

    // Check button clicked or not 
    private bool isClick = false;

    // turn alphabets Turn or not
    private bool doTurnAlphabetTurned = false;

    // Big character object
    private GameObject characterObject;

    // control non click character 
    private GameObject refresh;

    // get Alphabets Button
    protected Dictionary<string, GameObject> getButton;

    // get alphabets Character
    protected Dictionary<string, Sprite> getButtonCharacter;

    // get Alphabets
    protected Dictionary<string, Sprite> getButtonAlphabet;

    // Get Alphabets sound
    protected Dictionary<string, AudioClip> getAlphabetClip;

    // Control Button Selection
    protected int[] randomNUM;

    // rotate Alphabets 
    Quaternion target;
    // Use this for initialization
    void Start()
    {
        // Link objects
        getButton = new Dictionary<string, GameObject>();
        getButtonCharacter = new Dictionary<string, Sprite>();
        getButtonAlphabet = new Dictionary<string, Sprite>();
        getAlphabetClip = new Dictionary<string, AudioClip>();

        Clicked = null;
        lastClicked = null;

        // MakeButtons needs the four lookups above to exist, because MakeAlphabet adds every
        // button except refresh to them.
        MakeButtons();
    }

    /// <summary>
    /// value indexes alphabetLetters, characterButton and alphabetClip in parallel, so the last two
    /// need at least as many entries; the sprite's name becomes the key in every lookup, and a
    /// repeated name makes Dictionary.Add throw.
    /// </summary>
    public void MakeAlphabet(int value)
    {
        // Get Name
        Sprite letter = alphabetLetters[value];

        // Make Dynamic Content
        GameObject button = Instantiate(dynamicContent);
        button.name = letter.name;

        // Set Sprite 
        button.GetComponent<Image>().sprite = letter;

        // Set Parent
        button.transform.SetParent(transform);
        // Scale is reset after parenting because SetParent keeps the world transform by default,
        // which can leave the child with a local scale other than one.
        button.transform.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

        // Add listener on Alphabets
        button.transform.GetComponent<Button>().onClick.AddListener(() =>
        {
            // The closure captures this button's sprite, so each button reports its own name to
            // ButtonClick.
            ButtonClick(letter.name);
        });


        // add Button in getButton
        if (letter.name != "refresh")
        {
            // The refresh sprite gets a button but no lookup entries, so AlphabetTurn and the
            // letter path never flip it; it is kept only in the refresh field.
            getButton.Add(letter.name, button);
            getButtonCharacter.Add(letter.name, characterButton[value]);
            getButtonAlphabet.Add(letter.name, letter);
            getAlphabetClip.Add(letter.name, alphabetClip[value]);
        }
        else
            refresh = button;

    }

    // Make button from Array
    public void MakeButtons()
    {
        for (int a = 0; a < alphabetLetters.Length; a++)
        {
            MakeAlphabet(a);
        }
    }

    // Make Button from Value
    public void MakeButtons(int howbutton)
    {
        // Builds the first howbutton entries; a count above alphabetLetters.Length throws
        // IndexOutOfRangeException.
        for (int a = 0; a < howbutton; a++)
        {
            MakeAlphabet(a);
        }
    }

    // Make Random literatures
    protected void CreateRandomButtons(int value = 1)
    {
        // Fresh lookups drop references to buttons made earlier, while those GameObjects stay
        // under this transform.
        getButton = new Dictionary<string, GameObject>();
        getButtonCharacter = new Dictionary<string, Sprite>();
        getButtonAlphabet = new Dictionary<string, Sprite>();
        getAlphabetClip = new Dictionary<string, AudioClip>();

        Clicked = null;
        lastClicked = null;

        randomNUM = new int[value];

        // Control value and rand
        for (int a = 0; a < value; a++)
        {
            randomNUM[a] = Random.Range(0, alphabetLetters.Length);

            if (!getButton.ContainsKey(alphabetLetters[randomNUM[a]].name))
            {
                MakeAlphabet(randomNUM[a]);
            }
            else
            {
                // A name already drawn repeats this slot, so the drawn letters are distinct; with
                // value 3 and draws 4, 9, 4, the third slot is drawn again until a new index comes
                // up.
                a -= 1;
            }

        }

        // Random Selection
        RandomSelection = randomNUM[Random.Range(0, value)];
    }

    // Get Random Selection RandomNUM
    protected GameObject RandomSelectionGameObject()
    {
        // Works after CreateRandomButtons, when RandomSelection names one of the drawn buttons; an
        // index whose name is not in getButton throws KeyNotFoundException.
        return getButton[alphabetLetters[RandomSelection].name];
    }

    // Set Method for Random Selection
    protected void SetRandomButtonClick(System.Action value)
    {
        // The action is added beside the ButtonClick listener from MakeAlphabet, so a click on the
        // answer both flips the card and runs value; each call adds one more listener.
        RandomSelectionGameObject().GetComponent<Button>().onClick.AddListener(() =>
        {
            value();
        });
    }

    // remove button
    protected void RemoveRandomButton()
    {
        // Only the lookups are emptied; the button GameObjects and their listeners stay in the
        // scene.
        getButton.Clear();
        getButtonCharacter.Clear();
        getButtonAlphabet.Clear();
        getAlphabetClip.Clear();
    }

    // Set Method for Random other Button
    protected void SetRandomOtherButtonClick(System.Action action)
    {
        // randomNUM holds distinct indices, so each wrong button gets the action once per call and
        // the answer gets none.
        foreach (int _index in randomNUM)
        {
            if (_index != RandomSelection)
            {
                getButton[alphabetLetters[_index].name].GetComponent<Button>().onClick.AddListener(() =>
                {
                    action();
                });
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    // Get button clicked
    public string getClicked()
    {
        return Clicked;
    }

    // get button last clicked
    public string getlastClicked()
    {
        return lastClicked;
    }

    /// <summary>
    /// AlphabetTurn calls this once per frame per card; it returns true while the card is still
    /// turning toward 0°. It sets the shared target field that the caller's Slerp uses next, so it
    /// must run before that Slerp. Past 90° the front faces the viewer, so scale and sprite go back
    /// to the letter.
    /// </summary>
    private bool TurnPositive(GameObject alphabetbutton, bool turn = true)
    {
        target = Quaternion.Euler(0, 0f, 0);
        if (alphabetbutton.GetComponent<RectTransform>().eulerAngles.y <= 90)
        {
            alphabetbutton.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            alphabetbutton.GetComponent<Image>().sprite = getButtonAlphabet[alphabetbutton.name];
        }
        // The angle is rounded to a whole number, so 0.4° already counts as arrived, which lets
        // the loop end as Slerp nears its target. On arrival refresh becomes clickable again, and
        // doTurnAlphabetTurned takes turn, which picks the direction of the next refresh.
        if (System.Convert.ToInt16(alphabetbutton.GetComponent<RectTransform>().eulerAngles.y) <= 0)
        {

            refresh.GetComponent<Button>().interactable = true;
            doTurnAlphabetTurned = turn;
            return false;
        }
        else
            return true;
    }
    /// <summary>
    /// Works like TurnPositive but toward -180°, which eulerAngles reports as 180°. Past 90° the
    /// back faces the viewer, and the -1 x scale cancels the mirroring of the half turn so the
    /// character sprite reads the right way.
    /// </summary>
    private bool TurnNegative(GameObject alphabetbutton, bool turn = true, bool negativeTurn = false)
    {
        target = Quaternion.Euler(0, -180f, 0);
        if (alphabetbutton.GetComponent<RectTransform>().eulerAngles.y >= 90)
        {
            alphabetbutton.GetComponent<RectTransform>().localScale = new Vector3(-1, 1, 1);
            alphabetbutton.GetComponent<Image>().sprite = getButtonCharacter[alphabetbutton.name];
        }
        if (System.Convert.ToInt16(alphabetbutton.GetComponent<RectTransform>().eulerAngles.y) >= 180)
        {
            refresh.GetComponent<Button>().interactable = true;
            // In a negative refresh, the clicked card changes doTurnAlphabetTurned only when
            // turnedClicked differs from Clicked. Every branch returns false, so an arrived card
            // no longer keeps the loop alive.
            if (negativeTurn == false)
            {
                doTurnAlphabetTurned = turn;
                return false;
            }
            else if (turnedClicked != Clicked)
            {
                doTurnAlphabetTurned = turn;
                return false;
            }
            return false;
        }
        return true;
    }
    private enum Rotate { positive, negative }
    /// <summary>
    /// Each frame ORs every card's result, so the loop runs until all cards report arrival.
    /// Positive turns the clicked card to its letter and the rest to characters. Negative does the
    /// reverse and passes turn as false, so one refresh sets the flag for the other direction next
    /// time.
    /// </summary>
    IEnumerator AlphabetTurn(Rotate rotate)
    {
        bool exit = true;
        while (exit)
        {
            yield return new WaitForEndOfFrame();
            Debug.Log("while");
            exit = false;
            foreach (GameObject value in getButton.Values)
            {
                switch (rotate)
                {
                    case Rotate.positive:
                        if (Clicked == value.name)
                            exit |= TurnPositive(value);
                        else
                            exit |= TurnNegative(value);
                        break;
                    case Rotate.negative:
                        if (Clicked == value.name)
                            exit |= TurnNegative(value, false, true);
                        else
                            exit |= TurnPositive(value, false);
                        break;


                }

                // The Slerp t is the seconds since the last button press, clamped to 1, so every
                // card is at target one second after the press; at 0.25 s each frame covers a
                // quarter of the remaining angle.
                value.GetComponent<RectTransform>().rotation = Quaternion.Slerp(value.GetComponent<RectTransform>().rotation, target, Time.time - buttonTime);


            }

        }

    }

    /// <summary>
    /// Turns the named card back to its letter face; the loop ends once its rounded angle reaches
    /// 0.
    /// </summary>
    IEnumerator LastButtonOFF(string lastClickedparam, float time)
    {

        do
        {
            yield return new WaitForEndOfFrame();

            // This local target shadows the field, so the coroutine leaves AlphabetTurn's shared
            // target alone.
            Quaternion target = Quaternion.Euler(0, 0f, 0);
            getButton[lastClickedparam].GetComponent<RectTransform>().rotation = Quaternion.Slerp(getButton[lastClickedparam].GetComponent<RectTransform>().rotation, target, Time.time - buttonTime);

            if (getButton[lastClickedparam].GetComponent<RectTransform>().eulerAngles.y <= 90)
            {
                getButton[lastClickedparam].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                getButton[lastClickedparam].GetComponent<Image>().sprite = getButtonAlphabet[lastClickedparam];
            }

        } while (System.Convert.ToInt16(getButton[lastClickedparam].GetComponent<RectTransform>().eulerAngles.y) > 0);
        StopCoroutine(LastButtonOFF(lastClickedparam, time));

    }

    /// <summary>
    /// Turns the card named by Clicked to -180° and shows its character once it passes 90°. The
    /// delay is subtracted from the Slerp t, so the turn starts delay seconds after the click; a t
    /// below 0 clamps to 0.
    /// </summary>
    IEnumerator buttonOn(float delay = 0)
    {

        do
        {
            yield return new WaitForEndOfFrame();

            Quaternion target = Quaternion.Euler(0, -180f, 0);
            // While the cards sit in the refreshed state, the clicked letter is recorded in
            // turnedClicked for TurnNegative's check.
            if (doTurnAlphabetTurned)
            {
                turnedClicked = Clicked;
            }

            getButton[Clicked].GetComponent<RectTransform>().rotation = Quaternion.Slerp(getButton[Clicked].GetComponent<RectTransform>().rotation, target, Time.time - buttonTime - delay);

            if (getButton[Clicked].GetComponent<RectTransform>().eulerAngles.y >= 90)
            {

                getButton[Clicked].GetComponent<RectTransform>().localScale = new Vector3(-1, 1, 1);
                getButton[Clicked].GetComponent<Image>().sprite = getButtonCharacter[Clicked];

            }


        } while (!(getButton[Clicked].GetComponent<RectTransform>().eulerAngles.y >= 180));

        StopCoroutine(buttonOn());

    }
    // >>>Trriger Event < if button Clicked

    public void ButtonClick(string letter)
    {

        // Get time 

        buttonTime = Time.time;

        // Names other than these two take the letter path, which looks the name up in getButton
        // and getAlphabetClip.
        if (letter != "music" && letter != "refresh")
        {

            lastClicked = Clicked;
            Clicked = letter;
            // On button
            if (lastClicked != Clicked && lastClicked != null)
            {
                print(lastClicked);
                // A second click on the same card skips this, so the open card stays open; the
                // first click has no lastClicked to close.
                StartCoroutine(LastButtonOFF(lastClicked, Time.time));
            }

            // Trriger sound 
            GetComponent<AudioSource>().clip = getAlphabetClip[letter];
            GetComponent<AudioSource>().Play();

            // if it was alphabets
            if (GetType() == typeof(Alphabets))
            {
                // Trriger Bigletter
                BigLetter.GetComponent<BigLetter>().ButtonClick(letter, lastClicked);

                // Trriger BigCharacter
                BigCharacter.GetComponent<BigCharacter>().SetAlphabet(letter);
            }

            // Button on
            StartCoroutine(buttonOn());

        }
        if (letter == "refresh")
        {
            // set non interactable
            refresh.GetComponent<Button>().interactable = false;
            // doTurnAlphabetTurned alternates the refresh between the two directions. Refresh
            // stays disabled until a card's arrival in TurnPositive or TurnNegative enables it
            // again.
            if (doTurnAlphabetTurned)
            {

                // Stopping all coroutines first keeps a running buttonOn, LastButtonOFF or earlier
                // AlphabetTurn from turning the same cards at the same time.
                StopAllCoroutines();
                StartCoroutine(AlphabetTurn(Rotate.negative));
            }
            else
            {

                StopAllCoroutines();
                StartCoroutine(AlphabetTurn(Rotate.positive));

            }
        }
    }
}
