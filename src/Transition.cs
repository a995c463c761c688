/*
 * Plays a sprite wipe between two screens. ButtonClick activates the transition object and calls
 * its Run with this object and the target. Run shows the sprites forward, one per frame end, then
 * switches which screen is active. It then plays the sprites in reverse and hides itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Transition : MonoBehaviour {
	public GameObject transition1;
	public GameObject to;
	public Sprite[] TransitionSprites;

	// Use this for initialization
	void Start () {
		
	}
	
	public void ButtonClick(){
		transition1.gameObject.SetActive(true);
		transition1.gameObject.GetComponent<Transition>().Run(gameObject, to);
	}
	
	public void Run(GameObject from, GameObject to){
		StartCoroutine(IEtransitionIN(from,to));		
	}

	private IEnumerator IEtransitionIN(GameObject from,GameObject to){
		foreach(var sprite in TransitionSprites){
			gameObject.GetComponent<Image>().sprite = sprite;
			yield return new WaitForEndOfFrame();
		}
		
		from.SetActive(false);
		to.SetActive(true);
		StartCoroutine(IEtransitionOUT());
	}

	private IEnumerator IEtransitionOUT(){
		System.Array.Reverse(TransitionSprites);
		foreach(var sprite in TransitionSprites){
			GetComponent<Image>().sprite = sprite;
			yield return new WaitForEndOfFrame();
		}
		// Restores the original order so the next run plays forward again, and leaves the first
		// frame showing.
		System.Array.Reverse(TransitionSprites);
		GetComponent<Image>().sprite = TransitionSprites[0];
		gameObject.SetActive(false);
	}
}
