/*
 * Tests that play the game through UnityEngine.Player. The scene tests start from Scene.Build,
 * move time on with Player.Frame or Player.Run, send input as text through Program.Command, and
 * read the results by object name. They run one Frame before their first command, so Awake,
 * OnEnable and Start have already run on the active behaviours. Run rounds seconds to whole frames
 * at 60 a second, so Run(0.2f) is 12 frames and Run(2 / 60f) is 2.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the stand-in's scene is shared, so the tests run one after another.
public class GameTests
{
    /// <summary>
    /// Searches only objects active in the hierarchy, depth first from the roots, and gives null
    /// otherwise, so Assert.Null(Find(x)) passes for an inactive object as well as a destroyed one.
    /// </summary>
    static GameObject Find(string name)
    {
        return Player.ActiveObjects().FirstOrDefault(go => go.name == name);
    }

    /// <summary>
    /// Looks at top-level objects only, active or not, which reaches objects Find skips; First
    /// throws InvalidOperationException when no root has the name.
    /// </summary>
    static GameObject Root(string name)
    {
        return Player.roots.First(root => root.name == name);
    }

    /// <summary>
    /// Player drops finished coroutines once per Frame, after the coroutines step, so this is
    /// reliable only after a Frame.
    /// </summary>
    static bool Running(Component owner)
    {
        return Player.coroutines.Any(co => co.owner == owner);
    }

    static RectTransform Rect(string name)
    {
        // Throws NullReferenceException when no active object has the name, and
        // InvalidCastException when its transform is not a RectTransform.
        return (RectTransform)Find(name).transform;
    }

    // From the start, Go and its transition to the games menu.
    static void OpenGames()
    {
        Scene.Build();
        Player.Frame();
        Program.Command("click Go");
        // 12 frames; GoRunsTheTransitionFramesThenShowsGames shows the transition gone after 9 (2
        // + 1 + 6).
        Player.Run(0.2f);
    }

    [Fact]
    public void IntroSlidesInPlaySlidesHomeAwayAndHomeButtonBringsItBack()
    {
        Scene.Build();
        Player.Run(1f);
        // After 60 frames the logo must be partway, above its resting 0 and below 1920, the
        // default Screen.height.
        Assert.InRange(Rect("Logo").anchoredPosition.y, 1f, 1919f);
        Player.Run(1.1f);
        Assert.Equal(0f, Rect("Logo").anchoredPosition.y);
        Assert.Equal(0f, Rect("Leaf").anchoredPosition.y);
        Program.Command("click Play");
        Player.Run(2f);
        Assert.NotNull(Find("Games"));
        Assert.True(Rect("Home").anchoredPosition.y > 0);
        Player.Run(2f);
        Assert.Null(Find("Home"));

        // Find cannot reach the inactive Home, so it is taken from the Canvas root as its first
        // child.
        GameObject home = Root("Canvas").transform.GetChild(0).gameObject;
        // Half a second later Home is expected to be sliding in with Games still active; after 1.1
        // s Home rests at 0 and Games is gone.
        home.GetComponent<Home>().HomeButtonOnClick(Time.time, Find("Games"));
        Player.Run(0.5f);
        Assert.True(Rect("Home").anchoredPosition.y > 0);
        Assert.NotNull(Find("Games"));
        Player.Run(0.6f);
        Assert.Equal(0f, Rect("Home").anchoredPosition.y);
        Assert.Null(Find("Games"));
    }

    [Fact]
    public void GoRunsTheTransitionFramesThenShowsGames()
    {
        Scene.Build();
        Player.Frame();
        Program.Command("click Go");
        Player.Run(2 / 60f);
        // Two frames after the click the transition shows the sprite named transition 3 and Home
        // is still active; the next Frame swaps Home for Games.
        Assert.Equal("transition 3", Find("Transition").GetComponent<Image>().sprite.name);
        Assert.NotNull(Find("Home"));
        Player.Frame();
        Assert.Null(Find("Home"));
        Assert.NotNull(Find("Games"));
        Player.Run(0.1f);
        Assert.Null(Find("Transition"));
    }

    [Fact]
    public void EachGameOpensThroughTheTransitionAndBackReturns()
    {
        OpenGames();
        // GameTwo comes last and the loop breaks on it, so the test ends inside GameTwo; the Body
        // button opens the object named BodyGame.
        foreach (string game in new[] { "GameOne", "GameThree", "Body", "GameTwo" })
        {
            Program.Command("click " + game);
            Player.Run(0.2f);
            Assert.Null(Find("Games"));
            Assert.NotNull(Find(game == "Body" ? "BodyGame" : game));
            if (game == "GameTwo") break;
            Program.Command("click Back");
            Player.Run(0.2f);
            Assert.NotNull(Find("Games"));
        }
    }

    [Fact]
    public void MenuButtonSlidesTheSideMenuInAndOut()
    {
        OpenGames();
        Program.Command("click MenuButton");
        // 36 frames: open leaves MenuGroup at x 0 with the header's right edge 270 to the left;
        // closed puts MenuGroup at 270 and the edge back at 0.
        Player.Run(0.6f);
        Assert.Equal(0f, Rect("MenuGroup").anchoredPosition.x);
        Assert.Equal(-270f, Rect("Header").offsetMax.x);
        Program.Command("click MenuButton");
        Player.Run(0.6f);
        Assert.Equal(270f, Rect("MenuGroup").anchoredPosition.x);
        Assert.Equal(0f, Rect("Header").offsetMax.x);
        Assert.False(Running(Find("Menu").GetComponent<DynamicMenu>()));
    }

    [Fact]
    public void GridFitsItsLayoutElementWidth()
    {
        OpenGames();
        GridLayoutGroup grid = Find("Grid").GetComponent<GridLayoutGroup>();
        Assert.Equal(300f, grid.cellSize.x);
        Assert.Equal(3, grid.constraintCount);
        // The grid is expected to follow the new width only after a Frame: 240 wide gives one
        // column of 240.
        Rect("Buttons").sizeDelta = new Vector2(240, 900);
        Player.Frame();
        Assert.Equal(240f, grid.cellSize.x);
        Assert.Equal(1, grid.constraintCount);
    }

    [Fact]
    public void BannerLoadsAtTheBottom()
    {
        StringWriter log = new StringWriter();
        TextWriter standardError = Console.Error;
        // Debug.Log writes to Console.Error here, so this captures the log; the finally block
        // restores standard error even if Build or Frame throws, because later tests share the
        // console.
        Console.SetError(log);
        try
        {
            Scene.Build();
            Player.Frame();
        }
        finally
        {
            Console.SetError(standardError);
        }
        Assert.Contains("Banner 320x50 at Bottom", log.ToString());
    }

    static string Shows(string name)
    {
        // Throws NullReferenceException when the Image has no sprite.
        return Find(name).GetComponent<Image>().sprite.name;
    }

    static void Open(string game)
    {
        OpenGames();
        Program.Command("click " + game);
        Player.Run(0.2f);
    }

    [Fact]
    public void LetterTapShowsItsAnimalAndColourThenRefreshTurnsTheOthers()
    {
        Open("GameOne");
        Program.Command("click b");
        // One frame after the tap the letter's clip is playing, the big letter's Animator is in
        // Show, and the character image and text name the animal.
        Player.Frame();
        AudioSource letters = Find("Letters").GetComponent<AudioSource>();
        Assert.Equal("b", letters.clip.name);
        Assert.True(letters.isPlaying);
        Assert.Equal("B", Find("BigLetter").GetComponent<Text>().text);
        Assert.Equal("Show", Find("BigLetter").GetComponent<Animator>().state);
        Assert.Equal("bear", Shows("CharacterImage"));
        Assert.Equal("BEAR", Find("CharacterText").GetComponent<Text>().text);
        Player.Run(0.75f);
        Assert.Equal("bear", Shows("b"));
        // Compared as Color32, whose conversion rounds each channel to a byte, so small float
        // differences cannot fail the check.
        Assert.Equal(BG.GetBackgroundColor("b"), (Color32)Find("Background").GetComponent<Image>().color);

        // No Frame here: the click must start the animal's clip at once.
        Program.Command("click BigLetter");
        Assert.Equal("bear", Find("BigCharacter").GetComponent<AudioSource>().clip.name);
        Assert.True(Find("BigCharacter").GetComponent<AudioSource>().isPlaying);

        Program.Command("click c");
        Player.Run(1.1f);
        Assert.Equal("b", Shows("b"));
        Assert.Equal("chicken", Shows("c"));
        Assert.Equal(BG.GetBackgroundColor("c"), (Color32)Find("Background").GetComponent<Image>().color);

        // Each refresh turns every letter over: a, showing its letter, turns to its animal, while
        // c, already showing chicken, turns back to c.
        Program.Command("click refresh");
        Player.Run(1f);
        Assert.Equal("aligator", Shows("a"));
        Assert.Equal("c", Shows("c"));
        Program.Command("click refresh");
        Player.Run(1f);
        Assert.Equal("a", Shows("a"));
        Assert.Equal("chicken", Shows("c"));

        // A refresh right after a tap turns every letter, and the turn ends.
        Program.Command("click z");
        Player.Frame();
        Program.Command("click refresh");
        Player.Run(1.1f);
        Assert.Equal("aligator", Shows("a"));
        Assert.Equal("z", Shows("z"));
        Program.Command("click z");
        Player.Run(1.1f);
        Program.Command("click refresh");
        Player.Run(1.1f);
        Assert.Equal("a", Shows("a"));
        Assert.False(Running(Find("Letters").GetComponent<Alphabets>()));
    }

    [Fact]
    public void LetterCellsFitTheScreen()
    {
        Open("GameOne");
        Assert.Equal(new Vector2(356, 356), Find("Letters").GetComponent<GridLayoutGroup>().cellSize);
    }

    [Fact]
    public void ListenAndPickAnswersWrongThenRightThenRefreshes()
    {
        Open("GameTwo");
        PuzzleGame puzzle = Find("Puzzle").GetComponent<PuzzleGame>();
        // Buttons are named by their letter, so a click command can name the answer or any other
        // button.
        string answer = puzzle.alphabetLetters[puzzle.RandomSelection].name;
        Transform[] buttons = puzzle.transform.Cast<Transform>().ToArray();
        Assert.Equal(4, buttons.Select(b => b.name).Distinct().Count());
        Assert.StartsWith("idle", Shows("Status"));
        Assert.Equal(Animals.GetAnimal(answer), Shows("CharacterImage"));
        Assert.True(Find("BigCharacter2").GetComponent<AudioSource>().isPlaying);

        Program.Command("click " + buttons.First(b => b.name != answer).name);
        Player.Run(0.75f);
        // A wrong pick plays a fail clip and shows the wrong status and colour; the right pick
        // then plays success and shows the answer's animal on its own button.
        Assert.StartsWith("fail", puzzle.GetComponent<AudioSource>().clip.name);
        Assert.StartsWith("wrong", Shows("Status"));
        Assert.Equal(BG.GetBackgroundColor("wrong"), (Color32)Find("Background").GetComponent<Image>().color);

        Program.Command("click " + answer);
        Player.Run(0.75f);
        Assert.StartsWith("success", puzzle.GetComponent<AudioSource>().clip.name);
        Assert.StartsWith("right", Shows("Status"));
        Assert.Equal(BG.GetBackgroundColor("right"), (Color32)Find("Background").GetComponent<Image>().color);
        Assert.Equal(Animals.GetAnimal(answer), Shows(answer));

        // References are compared, so none of the four buttons may survive from the last round.
        Program.Command("click Refresh");
        Player.Frame();
        Assert.Equal(4, puzzle.transform.childCount);
        Assert.DoesNotContain(puzzle.transform.Cast<Transform>(), buttons.Contains);
        Assert.Equal(Animals.GetAnimal(puzzle.alphabetLetters[puzzle.RandomSelection].name), Shows("CharacterImage"));

        // Over many rounds the last letter comes up, and the last button is the answer.
        bool lastLetter = false, lastButton = false;
        // These tests never seed UnityEngine.Random, so draws differ between runs; each flag needs
        // to turn true only once in 100 rounds.
        for (int round = 0; round < 100; round++)
        {
            Program.Command("click Refresh");
            Player.Frame();
            lastLetter |= puzzle.transform.Cast<Transform>().Any(button => button.name == "z");
            lastButton |= puzzle.transform.GetChild(3).name == puzzle.alphabetLetters[puzzle.RandomSelection].name;
        }
        Assert.True(lastLetter);
        Assert.True(lastButton);

        // One clip of each kind is enough.
        puzzle.SuccessSounds = new[] { puzzle.SuccessSounds[1] };
        puzzle.FailSounds = new[] { puzzle.FailSounds[1] };
        answer = puzzle.alphabetLetters[puzzle.RandomSelection].name;
        Program.Command("click " + puzzle.transform.Cast<Transform>().First(b => b.name != answer).name);
        // Each array now holds only its former second clip, so the originals need at least two,
        // and the clip must be set with no Frame between click and check.
        Assert.Equal(puzzle.FailSounds[0], puzzle.GetComponent<AudioSource>().clip);
        Program.Command("click " + answer);
        Assert.Equal(puzzle.SuccessSounds[0], puzzle.GetComponent<AudioSource>().clip);

        Program.Command("click HomeButton");
        Player.Run(0.2f);
        // Read through Root because Find skips the inactive GameTwo.
        Assert.False(Root("GameTwo").activeSelf);
        Assert.NotNull(Find("Games"));
    }

    [Fact]
    public void TilePuzzleRoundShowsOneAnimalInQuarterTurnsAndATapTurnsATile()
    {
        Open("GameThree");
        Player.Run(3f);
        Transform[] tiles = Find("Puzzle2").transform.Cast<Transform>().ToArray();
        Assert.Equal(12, tiles.Length);
        // Every tile's second child shows one and the same texture, and each tile's z angle is a
        // whole number of quarter turns.
        Assert.Single(tiles.Select(tile => tile.GetChild(1).GetComponent<RawImage>().texture).Distinct());
        Assert.NotNull(tiles[0].GetChild(1).GetComponent<RawImage>().texture);
        Assert.All(tiles, tile => Assert.Equal(0f, tile.eulerAngles.z % 90));

        float before = Find("Matrix 0,0").transform.eulerAngles.z;
        Program.Command("click Matrix 0,0");
        Player.Run(1f);
        // A tap adds 90 and wraps, so 270 goes to 0; exact equality works because eulerAngles here
        // rounds to four decimals.
        Assert.Equal((before + 90) % 360, Find("Matrix 0,0").transform.eulerAngles.z);

        // Leaving during a change, then coming back, still starts a round.
        Program.Command("click Change");
        // Back arrives with no Frame after Change, while the change is still under way.
        Program.Command("click Back");
        Player.Run(0.2f);
        Program.Command("click GameThree");
        Player.Run(3f);
        Assert.NotNull(Find("Matrix 0,0").transform.GetChild(1).GetComponent<RawImage>().texture);
    }

    static Transform[] Slots()
    {
        return Find("Parts").transform.Cast<Transform>().ToArray();
    }

    static Color Layer(string name)
    {
        return Find("FullBody").transform.Cast<Transform>().First(layer => layer.name == name).GetComponent<SpriteRenderer>().color;
    }

    [Fact]
    public void PlacingBothPiecesPlaysTheConfettiAndNextLoadsAnotherAnimal()
    {
        Open("Body");
        Assert.Equal(new[] { "body", "head" }, Find("FullBody").transform.Cast<Transform>().Select(layer => layer.name));
        Assert.Equal(new[] { "body", "head" }, Slots().Select(slot => slot.GetChild(0).name));
        ParticleSystem confetti = Find("Confetti").GetComponent<ParticleSystem>();

        // Placing the head whitens its layer and empties slot 1; the confetti waits until the body
        // is placed too.
        Program.Command("drag head 0 0.25");
        Assert.Equal(new Color(1, 1, 1), Layer("head"));
        Assert.Equal(0, Slots()[1].childCount);
        Assert.False(confetti.isPlaying);
        Program.Command("drag body 0 -0.25");
        Assert.Equal(new Color(1, 1, 1), Layer("body"));
        Assert.True(confetti.isPlaying);

        Transform[] before = Slots();
        Program.Command("click Next");
        Player.Frame();
        // Next must pick a letter other than b and rebuild both slots with new Transforms and two
        // FullBody layers.
        Assert.NotEqual("b", Find("Body").GetComponent<BodyParts>().selectedAlphabet);
        Assert.Equal(2, Slots().Length);
        Assert.DoesNotContain(Slots(), before.Contains);
        Assert.Equal(2, Find("FullBody").transform.childCount);
    }

    [Fact]
    public void APieceOffItsPlaceGoesBackAndDropsOnlyIntoAnEmptySlot()
    {
        Open("Body");
        Color dimmed = Layer("head");
        foreach (string place in new[] { "drag head 0 -0.25", "drag head 5 5" })
        {
            Program.Command(place);
            // Neither a wrong spot nor a far one places the head: it returns to slot 1 at local y
            // 0 and both layers stay dimmed.
            Assert.Equal("head", Slots()[1].GetChild(0).name);
            Assert.Equal(0f, Slots()[1].GetChild(0).localPosition.y);
            Assert.Equal(dimmed, Layer("head"));
            Assert.Equal(dimmed, Layer("body"));
        }
        // Slot_1 is taken, so this drop changes nothing; once the body leaves its slot, the same
        // drop ends with the head in the first slot.
        Program.Command("drop head Slot_1");
        Assert.Equal("body", Slots()[0].GetChild(0).name);
        Assert.Equal("head", Slots()[1].GetChild(0).name);
        Program.Command("drag body 0 -0.25");
        Program.Command("drop head Slot_1");
        Assert.Equal("head", Slots()[0].GetChild(0).name);
    }

    [Fact]
    public void EaseInRunsFromValueToZeroAndOutGrows()
    {
        // With the other arguments fixed, In gives 100 at -0.5, 87.5 at 1 and 0 at 2.5; Out(2, 6)
        // is 64, which is 2 to the sixth.
        Assert.Equal(100f, Anim.Ease.In(100f, 3f, -0.5f, 2f));
        Assert.Equal(87.5f, Anim.Ease.In(100f, 3f, 1f, 2f));
        Assert.Equal(0f, Anim.Ease.In(100f, 3f, 2.5f, 2f));
        Assert.True(Anim.Ease.Out(2f, 6f) > Anim.Ease.Out(1f, 6f));
        Assert.Equal(64f, Anim.Ease.Out(2f, 6f));
    }

    [Fact]
    public void BackgroundColorTableHasLettersAndStatesOnly()
    {
        Assert.Equal(new Color32(0, 255, 255, 255), BG.GetBackgroundColor("b"));
        Assert.Equal(new Color32(17, 255, 48, 255), BG.GetBackgroundColor("right"));
        Assert.Throws<NullReferenceException>(() => BG.GetBackgroundColor("B"));
    }

    [Fact]
    public void AnimalsAndAlphabetIndexes()
    {
        Assert.Equal("bear", Animals.GetAnimal("b"));
        // Letters map to zero-based indexes and back, z to 25; an empty string throws
        // ArgumentException.
        Assert.Equal(25, Puzzlegame2_Background.Alphabet("z"));
        Assert.Equal("z", Puzzlegame2_Background.Alphabet(25));
        Assert.Throws<ArgumentException>(() => Puzzlegame2_Background.Alphabet(""));
    }
}
