// Plays Unity's part: builds in code the scene that Unity would load, with blank placeholder art and
// sound, and sets each public field as the inspector would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Order matters throughout: AddComponent wakes a script only when its object is active in the
    /// hierarchy and Player.loading is unset, so scripts under inactive parents wait while their
    /// fields are filled.
    /// </summary>
    public static void Build()
    {
        Player.Clear();
        // Set first, because the canvas and GameTwo take their size from Screen.width and
        // Screen.height below.
        Screen.SetResolution(1080, 1920, false);

        new GameObject("Main Camera").AddComponent<Camera>();
        new GameObject("Ads").AddComponent<AdsBanner>();
        GameObject prefabs = new GameObject("Prefabs");
        // Prefabs goes inactive before any template is put under it, so no template is active in
        // the hierarchy: AddComponent wakes none of their scripts, and GameObject.Find and the
        // show command skip them.
        prefabs.SetActive(false);
        GameObject letterPrefab = Make("Letter", prefabs, typeof(Image), typeof(Button));
        // The 26 letters "a" to "z"; the four arrays below are parallel to it, so index 0 holds
        // the art and sounds for "a".
        string[] letters = Enumerable.Range(0, 26).Select(i => ((char)('a' + i)).ToString()).ToArray();
        Sprite[] letterArt = letters.Select(Art).ToArray();
        // Animal art and sounds are named after what Animals.GetAnimal returns for each letter.
        Sprite[] animalArt = letters.Select(letter => Art(Animals.GetAnimal(letter))).ToArray();
        AudioClip[] letterSounds = letters.Select(Sound).ToArray();
        AudioClip[] animalSounds = letters.Select(letter => Sound(Animals.GetAnimal(letter))).ToArray();

        GameObject tilePrefab = Make("Tile", prefabs, typeof(Button), typeof(ButtonRotation));
        Make("Background", tilePrefab, typeof(RawImage));
        Make("Animal", tilePrefab, typeof(RawImage));
        GameObject bodySlot = Make("BodySlot", prefabs, typeof(SpriteRenderer), typeof(FixSize600x800));
        // Instantiate copies component fields, so every copy of this template keeps the grey, and
        // show prints it as a color.
        bodySlot.GetComponent<SpriteRenderer>().color = new Color(0.3f, 0.3f, 0.3f);
        GameObject partSlot = Make("PartSlot", prefabs, typeof(Slot));
        Make("Part", partSlot, typeof(Image), typeof(Drag), typeof(CanvasGroup));

        GameObject canvas = new GameObject("Canvas");
        Rect(canvas).sizeDelta = new Vector2(Screen.width, Screen.height);

        // Home
        GameObject home = Make("Home", canvas, typeof(Home));
        GameObject begin = Make("Begin", home);
        // Tags are set as the inspector would; FindGameObjectWithTag sees a tagged object only
        // while it is active.
        begin.tag = "Begin";
        Stretch(begin);
        GameObject logoPanel = Make("LogoPanel", begin);
        Stretch(logoPanel);
        GameObject logo = Make("Logo", logoPanel, typeof(Image));
        logo.tag = "logo";
        logo.GetComponent<Image>().sprite = Art("logo");
        Rect(logo).sizeDelta = new Vector2(800, 400);
        GameObject leaf = Make("Leaf", begin, typeof(Image));
        leaf.tag = "leaf";
        leaf.GetComponent<Image>().sprite = Art("leaf");
        Rect(leaf).sizeDelta = new Vector2(1080, 600);
        Begin beginScript = begin.AddComponent<Begin>();
        // Play gets Begin's Playbutton as listener, so Begin must exist before the button is made.
        Button("Play", begin, beginScript.Playbutton);
        PlayButton go = Button("Go", home).AddComponent<PlayButton>();
        // Go is made with no listener, since PlayButton is added to the button itself; its
        // ButtonClick is wired once the component exists.
        Click(go.gameObject, go.ButtonClick);

        // Games
        GameObject games = Make("Games", canvas);
        Stretch(games);
        GameButton gameButton = games.AddComponent<GameButton>();
        foreach (string side in new[] { "Left", "Right" })
        {
            Leaf leafScript = Make("Leaf" + side, games, typeof(Image)).AddComponent<Leaf>();
            leafScript.direction = side == "Left" ? HomeAnim.Direction.Left : HomeAnim.Direction.Right;
            Rect(leafScript.gameObject).sizeDelta = new Vector2(300, 300);
        }
        GameObject layout = Make("Buttons", games, typeof(LayoutElement));
        Rect(layout).sizeDelta = new Vector2(900, 900);
        GameObject grid = Make("Grid", layout, typeof(GridLayoutGroup), typeof(fit_alphabet));
        Button("GameOne", grid, gameButton.GameOneButtonClick).AddComponent<Alpha>();
        Button("GameTwo", grid, gameButton.GameTwoButtonClick).AddComponent<Alpha>();
        Button("GameThree", grid, gameButton.GameThreeButtonClick).AddComponent<Alpha>();
        Button("Body", grid, gameButton.ButtonClick).AddComponent<Alpha>();
        GameObject header = Make("Header", games, typeof(Image));
        header.tag = "header";
        RectTransform headerRect = Rect(header);
        headerRect.anchorMin = new Vector2(0, 1);
        headerRect.anchorMax = new Vector2(1, 1);
        // Anchors (0,1) to (1,1) stretch across the top edge: a width 0 more than the parent's
        // gives full width, with a fixed height of 200.
        headerRect.sizeDelta = new Vector2(0, 200);
        GameObject menu = Make("Menu", games, typeof(Image));
        GameObject menuGroup = Make("MenuGroup", games, typeof(Image));
        DynamicMenu dynamicMenu = menu.AddComponent<DynamicMenu>();
        // DynamicMenu starts unchecked; menu and menuGroup point at each other through
        // DynamicMenu.dynamicGroup and dynamicGroup.Dynamic.
        dynamicMenu.dynamicGroup = menuGroup;
        dynamicMenu.enabled = false;
        dynamicGroup group = menuGroup.AddComponent<dynamicGroup>();
        group.Dynamic = menu;
        Button("MenuButton", games, group.MenuButton);
        // Games is hidden only after all its contents exist, so their scripts were added while
        // active and woken by AddComponent, unlike those on the screens below, which start hidden.
        games.SetActive(false);

        // The screens
        GameObject gameOne = Hidden("GameOne", canvas);
        // GameOne is already inactive, so HomeButton and every script below it are added without
        // being woken.
        HomeButton homeButton = gameOne.AddComponent<HomeButton>();
        homeButton.Games = games;
        gameOne.AddComponent<FixHeight>();
        GameObject background = Make("Background", gameOne, typeof(Image), typeof(BG));
        Stretch(background);
        GameObject lettersObject = Make("Letters", gameOne, typeof(AudioSource), typeof(GridLayoutGroup), typeof(FixGridLayout));
        Alphabets alphabets = lettersObject.AddComponent<Alphabets>();
        alphabets.dynamicContent = letterPrefab;
        // 27 sprites: the letters a to z, then "refresh" at index 26, while letterSounds and
        // animalArt have 26.
        alphabets.alphabetLetters = letterArt.Append(Art("refresh")).ToArray();
        alphabets.alphabetClip = letterSounds;
        alphabets.characterButton = animalArt;
        GameObject bigLetter = Make("BigLetter", gameOne, typeof(Text), typeof(Animator), typeof(Button));
        BigCharacter bigCharacter = Character<BigCharacter>("BigCharacter", gameOne, animalArt, animalSounds, letterSounds);
        BigLetter bigLetterScript = bigLetter.AddComponent<BigLetter>();
        // BigLetter and the big character refer to each other, so both are made before either
        // reference is set.
        bigLetterScript.BigCharacter = bigCharacter.gameObject;
        bigLetterScript.Background = background;
        bigCharacter.BigLetter = bigLetter;
        alphabets.BigLetter = bigLetter;
        alphabets.BigCharacter = bigCharacter.gameObject;
        Button("Back", gameOne, homeButton.GameOneButtonClick);

        // GameTwo is a root, not a child of the canvas: it gets the screen size itself rather than
        // stretched anchors, and is inactive before anything is added.
        GameObject gameTwo = new GameObject("GameTwo");
        Rect(gameTwo).sizeDelta = new Vector2(Screen.width, Screen.height);
        gameTwo.SetActive(false);
        GameObject background2 = Make("Background", gameTwo, typeof(Image), typeof(BG));
        Stretch(background2);
        GameObject status = Make("Status", gameTwo, typeof(Image));
        BgStatus bgStatus = status.AddComponent<BgStatus>();
        // Each state gets three frames, for example "right 1", "right 2" and "right 3".
        bgStatus.right = Frames("right");
        bgStatus.wrong = Frames("wrong");
        bgStatus.idle = Frames("idle");
        PuzzleGame puzzle = Make("Puzzle", gameTwo, typeof(AudioSource), typeof(GridLayoutGroup), typeof(FixInstanceGridLayout)).AddComponent<PuzzleGame>();
        puzzle.dynamicContent = letterPrefab;
        // Unlike Alphabets, PuzzleGame gets only the 26 letter sprites, without refresh.
        puzzle.alphabetLetters = letterArt;
        puzzle.alphabetClip = letterSounds;
        puzzle.characterButton = animalArt;
        puzzle.SuccessSounds = new[] { Sound("success 1"), Sound("success 2") };
        puzzle.FailSounds = new[] { Sound("fail 1"), Sound("fail 2") };
        puzzle.Background = background2;
        puzzle.BgStatusGameObject = status;
        puzzle.HomePage = games;
        puzzle.bigCharacter2 = Character<Game2BigCharacter>("BigCharacter2", gameTwo, animalArt, animalSounds, letterSounds).gameObject;
        Button("Refresh", gameTwo, puzzle.Refresh);
        Button("HomeButton", gameTwo, puzzle.HomeButton);

        GameObject gameThree = Hidden("GameThree", canvas);
        GameOneButton gameThreeBack = gameThree.AddComponent<GameOneButton>();
        gameThreeBack.to = games;
        GameObject puzzle2 = Make("Puzzle2", gameThree, typeof(RawImage));
        Stretch(puzzle2);
        Puzzlegame2_Background tiles = puzzle2.AddComponent<Puzzlegame2_Background>();
        tiles.buttonPart = tilePrefab;
        // Puzzlegame2_Background takes textures, so each animal sprite becomes a blank 1 by 1
        // texture carrying the sprite's name.
        tiles.Animals = animalArt.Select(sprite => new Texture2D(1, 1) { name = sprite.name }).ToArray();
        Button("Change", gameThree, tiles.ChangeRandomize);
        Button("Back", gameThree, gameThreeBack.ButtonClick);

        GameObject bodyGame = Hidden("BodyGame", canvas);
        BodyTranstion bodyBack = bodyGame.AddComponent<BodyTranstion>();
        bodyBack.to = games;
        GameObject body = Make("Body", bodyGame, typeof(BodyParts));
        Stretch(body);
        GameObject fullBody = Make("FullBody", body);
        Rect(fullBody).sizeDelta = new Vector2(600, 800);
        fullBody.AddComponent<FullBody>().slot = bodySlot;
        GameObject partsPanel = Make("PartsPanel", body);
        Rect(partsPanel).localPosition = new Vector3(0, -700);
        Parts parts = Make("Parts", partsPanel).AddComponent<Parts>();
        parts.slot = partSlot;
        parts.particle1 = Make("Confetti", bodyGame, typeof(ParticleSystem), typeof(Confetti));
        Button("Next", bodyGame, body.GetComponent<BodyParts>().Reload);
        Button("Back", bodyGame, bodyBack.ButtonClick);

        // GameButton's four targets are set last, once every screen exists; its Body button leads
        // to BodyGame through to.
        gameButton.GameOne = gameOne;
        gameButton.GameTwo = gameTwo;
        gameButton.GameThree = gameThree;
        gameButton.to = bodyGame;

        // Last, the transition over every screen
        GameObject transitionObject = Make("Transition", canvas, typeof(Image));
        Stretch(transitionObject);
        Transition transition = transitionObject.AddComponent<Transition>();
        transition.TransitionSprites = Frames("transition");
        transitionObject.GetComponent<Image>().sprite = transition.TransitionSprites[0];
        transitionObject.SetActive(false);
        // These four scripts are assigned as Transition, so each has transition1; PlayButton and
        // PuzzleGame get the same overlay one by one.
        foreach (Transition t in new Transition[] { gameButton, homeButton, gameThreeBack, bodyBack }) t.transition1 = transitionObject;
        go.transition1 = transitionObject;
        puzzle.transition1 = transitionObject;
        go.Homepage = home;
        go.GamePage = games;
        beginScript.game = games;
    }

    /// <summary>
    /// Builds a big character on a new child with an AudioSource: T gets the 26-entry art and sound
    /// arrays and two new children, CharacterImage (Image and Button) and CharacterText (Text).
    /// Both callers pass an inactive screen, so T is not woken before its fields are set.
    /// </summary>
    static T Character<T>(string name, GameObject parent, Sprite[] animalArt, AudioClip[] animalSounds, AudioClip[] letterSounds) where T : BigCharacter
    {
        GameObject made = Make(name, parent, typeof(AudioSource));
        T character = made.AddComponent<T>();
        character.ImageCharacterArray = animalArt;
        character.AnimalSounds = animalSounds;
        character.AlphabetSounds = letterSounds;
        character.CharacterImage = Make("CharacterImage", made, typeof(Image), typeof(Button));
        character.CharacterText = Make("CharacterText", made, typeof(Text));
        return character;
    }

    static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        GameObject made = new GameObject(name);
        // Parented before any component is added: a new GameObject is an active root, so
        // components added first would be woken even under an inactive parent like Prefabs. False
        // keeps the default local position.
        made.transform.SetParent(parent.transform, false);
        foreach (Type type in components) made.AddComponent(type);
        return made;
    }

    // A screen: stretched over the canvas, hidden until a transition opens it.
    static GameObject Hidden(string name, GameObject canvas)
    {
        GameObject screen = Make(name, canvas);
        Stretch(screen);
        screen.SetActive(false);
        return screen;
    }

    static GameObject Button(string name, GameObject parent, UnityAction onClick = null)
    {
        // The button's sprite is named after the button, e.g. "Play"; with no onClick, no listener
        // is added.
        GameObject button = Make(name, parent, typeof(Image), typeof(Button));
        button.GetComponent<Image>().sprite = Art(name);
        if (onClick != null) Click(button, onClick);
        return button;
    }

    static void Click(GameObject button, UnityAction onClick)
    {
        button.GetComponent<Button>().onClick.AddListener(onClick);
    }

    static RectTransform Rect(GameObject gameObject)
    {
        return (RectTransform)gameObject.transform;
    }

    static void Stretch(GameObject gameObject)
    {
        Rect(gameObject).anchorMin = new Vector2(0, 0);
        // Anchors at the parent's corners make the rect span the whole parent, with sizeDelta
        // counting only the difference from it.
        Rect(gameObject).anchorMax = new Vector2(1, 1);
    }

    // Blank placeholder art, named.
    static Sprite Art(string name)
    {
        // A 1 by 1 texture of zero bytes, fully transparent; the centered pivot is kept as (0.5,
        // 0.5) pixels, and at 100 pixels per unit the sprite is 0.01 units wide.
        Sprite sprite = Sprite.Create(new Texture2D(1, 1), new UnityEngine.Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f), 100);
        sprite.name = name;
        return sprite;
    }

    static Sprite[] Frames(string name)
    {
        return new[] { Art(name + " 1"), Art(name + " 2"), Art(name + " 3") };
    }

    // Blank placeholder sound of a second, named.
    static AudioClip Sound(string name)
    {
        // 44100 samples at 44100 Hz, one channel: the stub's length is 44100 / 44100 = 1 second,
        // so an AudioSource playing it reports isPlaying for one second of Time.time.
        return AudioClip.Create(name, 44100, 1, 44100, false);
    }
}
