/*
 * Alphabets subclass that runs one letter-picking round. It creates four random buttons, wires the
 * correct one to RandomSelectionClicked and the others to OtherClicked, and has bigCharacter2 show
 * and voice the chosen selection. Each click plays a sound, animates BgStatus and recolours BG
 * from the previous state to the new one, and that state is kept in activeClick. Refresh destroys
 * the children and calls Start again for a new round.
 */
using UnityEngine;
using System;
using System.Timers;
public class PuzzleGame : Alphabets
{

    public GameObject bigCharacter2;
    public AudioClip[] SuccessSounds;
    public AudioClip[] FailSounds;

    public GameObject Background;
    public GameObject BgStatusGameObject;
    public GameObject transition1;
    public GameObject HomePage;
    private string activeClick;
    // Use this for initialization
    void Start()
    {
        BgStatusGameObject.GetComponent<BgStatus>().Animation(BgStatus.Status.idle);
        // activeClick is null on the first run and holds the last state after a Refresh, so
        // BgColor receives the state being left.
        Background.GetComponent<BG>().BgColor("idle", activeClick);
        CreateRandomButtons(4);
        SetRandomButtonClick(RandomSelectionClicked);
        SetRandomOtherButtonClick(OtherClicked);

        bigCharacter2.GetComponent<Game2BigCharacter>().SetSelection(RandomSelection);
	    bigCharacter2.GetComponent<Game2BigCharacter>().Play();
        activeClick = "idle";
    }

    private void RandomSelectionClicked()
    {   
        // The clip index is Time.time modulo the array length, cast to int. At 7.4 s with three
        // clips, 7.4 % 3 = 1.4, which gives index 1.
        GetComponent<AudioSource>().clip = SuccessSounds[(int)(Time.time%SuccessSounds.Length)];
        GetComponent<AudioSource>().Play();
        BgStatusGameObject.GetComponent<BgStatus>().Animation(BgStatus.Status.right);
        Background.GetComponent<BG>().BgColor("right", activeClick);
        print("RANDOM SELECTION");
        activeClick = "right";
    }

    private void OtherClicked()
    {
        GetComponent<AudioSource>().clip = FailSounds[(int)(Time.time%FailSounds.Length)];
        GetComponent<AudioSource>().Play();
        BgStatusGameObject.GetComponent<BgStatus>().Animation(BgStatus.Status.wrong);
        Background.GetComponent<BG>().BgColor("wrong", activeClick);
        print("OTHER CLICKED");
        activeClick = "wrong";
    }

    public void Refresh()
    {
        // Destroy is deferred to the end of the frame, so the child indices stay valid while this
        // loop runs.
        for(int i=0; i<transform.childCount; i++)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
        Start();
    }

    public void HomeButton()
    {
        transition1.SetActive(true);
        // Uses the topmost object of this hierarchy as the screen being left.
        transition1.GetComponent<Transition>().Run(transform.root.gameObject, HomePage);
    }
}
