using UnityEngine;

/// <summary>
/// Drag and Drop Game sample script
/// </summary>
public class Alphabets_PuzzleGame : MonoBehaviour
{
    public GameObject SplitAnimal;
    public GameObject SplitBackground;
    // Use this for initialization
    void Start()
    {
    }

    private enum IEChange { Animal, Background }
}
