using UnityEngine;
using UnityEngine.UI;


public class FixHeight : MonoBehaviour {
	
	// Use this for initialization
	public int heightIndex;
	void Start () {
		// This overwrites any inspector value with 8 on every Start.
		heightIndex = 8;//in terms of setting to value :(		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
