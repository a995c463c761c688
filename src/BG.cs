/*
 * Maps single-letter keys and status names to colors, and fades a UI graphic from one mapped color
 * to another. The static lookups work for any caller. The BgColor overloads start a coroutine
 * that, at each frame end, lerps from the previous key's color to the new key's color. One
 * overload paints this object's Image; the other paints a given object's RawImage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class BG : MonoBehaviour {
	/// <summary>
	/// Keys are "a" to "z", the empty string (white) and the three status names. Any other key
	/// returns null from the Hashtable, and casting that null to Color32 throws.
	/// </summary>
	static Hashtable BackgroundColor = new Hashtable { 
		{ "", new Color32(255, 255, 255, 255)},
		{ "a", new Color32(255, 113, 0, 255)},//#ff7100
		{ "b", new Color32(0, 255, 255, 255)},
		{ "c", new Color32(255, 85, 85, 255)},//#ff5555
		{ "d", new Color32(255, 124, 0, 255)},//#ff7c00
		{ "e", new Color32(255, 203, 0, 255)},//#ffcb00
		{ "f", new Color32(0, 255, 255, 255)},
		{ "g", new Color32(109, 255, 52, 255)},//#6dff34
		{ "h", new Color32(255, 105, 41, 255)},//#ff6929
		{ "i", new Color32(255, 70, 17, 255)},//#ff4611
		{ "j", new Color32(17, 255, 48, 255)},//#11ff30
		{ "k", new Color32(161, 12, 60, 255)},//#A10C3C
		{ "l", new Color32(34, 233, 181, 255)},//#22e9b5
		{ "m", new Color32(254,202,32, 255)},//#feca20
		{ "n", new Color32(254,202,32, 255)},//#feca20
		{ "o", new Color32(228, 93, 135, 255)},//#e45d87
		{ "p", new Color32(251, 136, 11, 255)},//#fb880b
		{ "q", new Color32(78, 247, 153, 255)},//#4ef799
		{ "r", new Color32(195,23,75, 255)},//#c3174b
		{ "s", new Color32(254, 170, 26, 255)},//#FEAA1A
		{ "t", new Color32(27, 235, 177, 255)},//#1BEBB1
		{ "u", new Color32(41, 228, 235, 255)},//#29E4EB
		{ "v", new Color32(233, 18, 78, 255)},//#E9124E
		{ "w", new Color32(232,64,11, 255)},//#e8400b
		{ "x", new Color32(252,170,25, 255)},//#fcaa19
		{ "y", new Color32(249,117,13, 255)},//#f9750d
		{ "z", new Color32(254,188,25, 255)},//#febc19
		{ "right", new Color32(17, 255, 48, 255) },
		{ "wrong", new Color32(195,23,75, 255)},
		{ "idle", new Color32(255, 255, 255, 255)},	
		
	};

    public static Color32 GetBackgroundColor(string letter)
    {
        return (Color32)BackgroundColor[letter];
    }

    public static Color32 GetRandomBackgroundColor()
    {
        // The integer Range excludes 26, so this yields 'A' to 'Z'. It is lowercased below to
        // match the table keys; for example, 2 gives 'C', which is looked up as "c".
        char letter = (char)('A' + UnityEngine.Random.Range(0, 26));
        print(letter.ToString().ToLower());
        return (Color32)BackgroundColor[letter.ToString().ToLower()];
    }

    public void BgColor(string letter, string lastClickedparam)
    {
        // A null previous key becomes "", so the fade starts from white.
        if (lastClickedparam == null)
            StartCoroutine(IEBgColor(letter, ""));
        else       
            StartCoroutine(IEBgColor(letter, lastClickedparam));        
    }

    public void BgColor(string letter, string lastClickedparam, GameObject gameobjectParam)
    {
        StartCoroutine(IEBgColor(letter, lastClickedparam, gameobjectParam));
    }

    IEnumerator IEBgColor(string letter, string lastClicked)
    {
        float time = Time.time;

        do
        {
            yield return new WaitForEndOfFrame();
            // Lerp clamps t to 0..1, so the target color is reached after 0.5 s and held until the
            // loop stops at 0.75 s. For example, 0.25 s elapsed gives t = 0.5, halfway between the
            // two colors.
            gameObject.GetComponent<Image>().color = Color.Lerp(GetBackgroundColor(lastClicked), GetBackgroundColor(letter), 2f * (Time.time - time));
        }
        while (((2f * (Time.time - time)) < 1.5f));
    }


    IEnumerator IEBgColor(string letter, string lastClicked, GameObject gameobjectParam)
    {        
        float time = Time.time;
        
        do
        {
            yield return new WaitForEndOfFrame();
            // Runs the same timed fade, but on the given object's RawImage instead of this
            // object's Image.
            gameobjectParam.gameObject.GetComponent<RawImage>().color = Color.Lerp(GetBackgroundColor(lastClicked), GetBackgroundColor(letter), 2f * (Time.time - time));
        }
        while(((2f * (Time.time - time)) < 1.5f));
    }

}
