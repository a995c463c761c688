using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Builds a 4x3 grid of tiles that together show one animal picture, with background colours fading
/// per letter.
/// </summary>
public class Puzzlegame2_Background : BG {
	public GameObject buttonPart;
	public GameObject background;

	//all gameobjectin Matrex denotes to Dictionary
	Dictionary<int,GameObject> MatrixGameObjects = new Dictionary<int,GameObject>();	
	Dictionary<int,GameObject> BackgroundGameObjects = new Dictionary<int,GameObject>();	
	Dictionary<int,GameObject> PuzzleButtonGameObjects = new Dictionary<int,GameObject>();
	/// <summary>
	/// Colour the next fade starts from; an empty string maps to white in the BG colour table.
	/// </summary>
	string lastClicked = "";	

	//Animal texture GameObjects
	public Texture[] Animals;		
	enum _Alphabet{a,b,c,d,e,f,g,h,i,j,k,l,m,n,o,p,q,r,s,t,u,v,w,x,y,z};

	/*button CoordinationX and Y which denotes to respectiveGrid*/
	static float[] uvRect_y = { 0.0f, 0.33333f, 0.66666f };
	static float[] uvRect_x = { 3.0f / 4f, 2.0f / 4f, 1.0f / 4f, 0.0f };

	private bool isActiveChangeButton;

	/// <summary>
	/// Random.Range excludes its upper bound, 26, so this yields any letter "a" to "z".
	/// </summary>
	static string getaRandomAlphabet(){	
		//calcutes to random number between A to Z
		char a = (char)('A' + Random.Range(0, 26));	  
		return a.ToString().ToLower();
		}

	/// <summary>
	/// Enum.Parse throws for any string that is not a lower-case letter a to z, including "".
	/// Returns 0 for "a" up to 25 for "z".
	/// </summary>
	public static int Alphabet(string letter){
		return (int)(Puzzlegame2_Background._Alphabet)System.Enum.Parse(typeof(Puzzlegame2_Background._Alphabet), letter);
		}

	public static string Alphabet(int letter_number)
		{	return ((Puzzlegame2_Background._Alphabet)letter_number).ToString();}

	void Start()
	{
	}

	/// <summary>
	/// The matrix is built one tile per frame while the randomize coroutine starts at once.
	/// </summary>
	void OnEnable(){  
		//calls CreateMatrix    
	    StartCoroutine(CreateMatrix());		      
	    ChangeRandomize();		
		
	}
	
	/// <summary>
	/// Tiles are destroyed, but the background and button dictionaries keep their entries.
	/// </summary>
	void OnDisable(){
		 //find each animal key and event button key
        foreach (GameObject animalChild in MatrixGameObjects.Values)
        {
            //destroy gameobject
            Destroy(animalChild);
            //reset Background map dictionaries
            MatrixGameObjects = new Dictionary<int, GameObject>();

            //Background Color Alphabet Normalize Mode   
            transform.GetComponent<RawImage>().color = new Color32(255, 255, 255, 255);
        }
        // Disabling stops the randomize chain, so release its flag for the next OnEnable.
        isActiveChangeButton = false;
	}	

	/// <summary>
	/// The flag blocks a second run until the random rotation pass has finished.
	/// </summary>
	public void ChangeRandomize(){
		if(!isActiveChangeButton) StartCoroutine(_ChangeRandomize());
	}

	/// <summary>
	/// The reset pass only starts each tile's reset, one per frame, without waiting for any of them
	/// to end.
	/// </summary>
	public IEnumerator _ChangeRandomize(){
		isActiveChangeButton = true;
		yield return _IsDoneResetAllRotatingButtons();
		yield return new WaitForSeconds(1.0f);

		// The animal and the colour use two separate draws, so their letters can differ.
		StartCoroutine(IsDoneChangeAnimal(getaRandomAlphabet()));
		StartCoroutine(_ChangeBackgroundColor(getaRandomAlphabet()));
		StartCoroutine(IsDoneRotateRandomingAllButtons());
	}

	private IEnumerator _IsDoneResetAllRotatingButtons(){
		yield return _ResetAllRotatingButtons();
	}

	private IEnumerator IsDoneChangeAnimal(string letter){
		yield return _ChangeAnimal(letter);
	}
	 
	private IEnumerator IsDoneRotateRandomingAllButtons(){
		yield return RotateRandomingAllButtons();
		// Released here, after the last rotation, or on disable, so ChangeRandomize is ignored until then.
		isActiveChangeButton = false;
	}

	//Background change funtion Descriptor :)
	private IEnumerator _ChangeBackgroundColor(string letter){	   
			foreach(GameObject backgroundChild in BackgroundGameObjects.Values){
				yield return new WaitForSeconds(0.1f);
				BgColor(letter, lastClicked, backgroundChild);				
			}
		lastClicked = letter;
		} 


	private IEnumerator RotateRandomingAllButtons()
	{	
		System.Random random_number = new System.Random();
        int _RandomButton;

        foreach (GameObject animalPart in PuzzleButtonGameObjects.Values)
		{	
            // Next excludes its upper bound, so keys run from 1 to Count. Picks may repeat.
            _RandomButton = random_number.Next(1, PuzzleButtonGameObjects.Values.Count + 1);	
			yield return PuzzleButtonGameObjects[_RandomButton].gameObject.GetComponent<ButtonRotation>().IsDoneRotate();
		}
	}

	private IEnumerator _ResetAllRotatingButtons(){
		//find each animal key and event button key
		foreach (GameObject animalChild in MatrixGameObjects.Values)
		{
			yield return new WaitForEndOfFrame();
			StartCoroutine(animalChild.GetComponent<ButtonRotation>().IsDoneResetRotation());				
		}		
	}

	private void _ChangeBackground(GameObject _gameobject, string letter){
		BgColor(letter, lastClicked, _gameobject);
	}
 

	//Background change funtion Descriptor :)
	private void ChangeBackgroundColor(string letter)
	{	   
			foreach(GameObject animalChild in BackgroundGameObjects.Values){			
				BgColor(letter, lastClicked, animalChild);				
			}
		lastClicked = letter;
		}
	private void RotateButton(GameObject _button)
	{
		//rotateRandom
		_button.gameObject.GetComponent<ButtonRotation>().RotationRandom();
	}

	/// <summary>
	/// Fades the panel itself from the previous letter's colour, then restyles one tile every 0.1
	/// s.
	/// </summary>
	private IEnumerator _ChangeAnimal(string letter)
	{
		BgColor(letter, lastClicked, gameObject);	

		//find each animal key and event button key
		foreach (GameObject animalChild in MatrixGameObjects.Values)
		{
			yield return new WaitForSeconds(0.1f);
			//call rotation function in ButtonPart
			RotateButton(animalChild);				
			// Child 1 holds the animal slice and child 0 its background. The Animals array must
			// have an entry for the letter's index.
			animalChild.transform.GetChild(1).GetComponent<RawImage>().texture = Animals[Alphabet(letter)];  
			// The tile background fades from white, not from the previous letter's colour.
			BgColor(letter, "", animalChild.transform.GetChild(0).gameObject);
		}
		lastClicked = letter;
	}

	private void ChangeSpecialAnimal(string letter)
	{	
		//find each animal key and event button key
		foreach (GameObject animalChild in MatrixGameObjects.Values)
		{
			animalChild.gameObject.GetComponent<RawImage>().texture = Animals[Alphabet(letter)];
		}
	}

	// Change the puzzle button uvs
	// 4X3 Animal textures 
	void ChangeUvRect(GameObject button, int x, int y)
	{
		// Rect(x, y, w, h). The row x selects the vertical band and the column y the horizontal
		// one. For example, x=0, y=0 gives (0, 0.75, 0.333, 0.25), the top-left slice, and x=3,
		// y=2 gives (0.667, 0, 0.333, 0.25), the bottom-right one.
		button.gameObject.GetComponent<RawImage>().uvRect = new Rect(uvRect_y[y], uvRect_x[x], 0.33333f, 1.0f / 4.0f);
	}

	//Create buttons width 4X3
	IEnumerator CreateMatrix()
  {
      // Keys start at 1 because i is incremented before Add, so the 12 tiles use keys 1 to 12.
      int i = 0;
      string letter = getaRandomAlphabet();
	  for (int x = 0; x < 4; x++)  
      for (int y = 0; y < 3; y++)
	  {
	     i++;
	     yield return new WaitForEndOfFrame();

         GameObject animal = CreateButton("Matrix " + x.ToString() + "," + y.ToString());
         MatrixGameObjects.Add(i, animal);
		 
		 ChangeUvRect(animal.transform.GetChild(1).gameObject, x, y);
		 ChangeUvRect(animal.transform.GetChild(0).gameObject, x, y);
		 
         // The lambda captures this iteration's tile, so each button rotates its own tile.
         animal.GetComponent<Button>().onClick.AddListener(() => StartCoroutine(animal.GetComponent<ButtonRotation>().IsDoneRotate()));

     
         /*UI matrix position and size controlling*/ 
         animal.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
         animal.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
         animal.GetComponent<RectTransform>().anchorMin = new Vector2(0,0);
         animal.GetComponent<RectTransform>().anchorMax = new Vector2(1,1);
	  }
  }      
	
	private GameObject CreateButton(string name){
		GameObject button = Instantiate(buttonPart, gameObject.transform);
		button.name = name;
		return button;
		}

	//Create buttons width row X column
	IEnumerator CreateMatrix(int row, int column)
  {
  	  // Keys run from 1 to row*column. Button, background and animal share a key.
  	  int i = 0;
  	  string randomAlphabet = getaRandomAlphabet();
      for (int x = 0; x < row; x++) 	  
      for (int y = 0; y < column; y++)
	  {
	     //for X axis control in array
		 i++;
	     yield return new WaitForEndOfFrame();
         GameObject button = CreateButton(x.ToString() + y.ToString());
	 	 GameObject background = CreateButton("Background " + x.ToString() + y.ToString());
         GameObject animal = CreateButton("Animal " + x.ToString() + y.ToString());
         //addAniteral the KeyTree
         MatrixGameObjects.Add(i, animal);			 
         BackgroundGameObjects.Add(i, background);
         PuzzleButtonGameObjects.Add(i, button);
         button.name = "PuzzleButton [" + x.ToString() + "," + y.ToString() + "]";

         animal.GetComponent<RawImage>().texture = Animals[Alphabet(randomAlphabet)];  
         _ChangeBackground(background, randomAlphabet);
		
         //addAnButton component in button matrix
         button.AddComponent(typeof(ButtonRotation));
         // The components are added at runtime, so buttonPart need not carry them.
         button.AddComponent(typeof(Button));        
	     button.GetComponent<Button>().onClick.AddListener(() => StartCoroutine(animal.GetComponent<ButtonRotation>().IsDoneResetRotation()));

		 // Reparenting after the colour fade starts leaves the fade coroutine running on this
		 // object.
		 background.transform.SetParent(button.transform);
		 animal.transform.SetParent(button.transform);
		
         /*UI matrix position and size controlling*/ 
         background.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
         animal.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
         background.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
         animal.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
         background.GetComponent<RectTransform>().anchorMin = new Vector2(0,0);
         background.GetComponent<RectTransform>().anchorMax = new Vector2(1,1);
         animal.GetComponent<RectTransform>().anchorMin = new Vector2(0,0);
         animal.GetComponent<RectTransform>().anchorMax = new Vector2(1,1);

		 ChangeUvRect(background, x, y);
         ChangeUvRect(animal, x, y);
         RotateButton(button);
	  }
  }  
	
	
	
}
