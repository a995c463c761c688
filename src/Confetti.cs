using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The ParticleSystem must sit on this same object.
/// </summary>
public class Confetti : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	public void Play(){
		GetComponent<ParticleSystem>().Play();
	}

	public void Stop(){
		GetComponent<ParticleSystem>().Stop();
	}
	

	// Update is called once per frame
	void Update () {
		
	}
}
