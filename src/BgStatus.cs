/*
 * Animates an Image by cycling through one of three sprite arrays, one sprite per frame end,
 * looping without end. OnEnable starts the idle cycle. Animation stops any running cycle and
 * starts the requested one.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class BgStatus : MonoBehaviour {
    /// <summary>
    /// This frame index is shared by all cycles, so a switch carries on at the same position, or at
    /// 0 if that position is past the new array's end.
    /// </summary>
    int i = 0;
    public enum Status { right, wrong, idle};
    public Sprite[] right;
    public Sprite[] wrong;
    public Sprite[] idle;


    // Use this for initialization
    void OnEnable () {
        StartCoroutine(Anim(idle));
    }

    public void Animation(Status param)
    { 
         switch(param)
        {
            case Status.right:
                StopAllCoroutines();
                StartCoroutine(Anim(right));
                break;
        
            case Status.wrong:
                StopAllCoroutines();
                StartCoroutine(Anim(wrong));
                break;

            case Status.idle:
                StopAllCoroutines();
                StartCoroutine(Anim(idle));
                break;
        }
       
    }

    IEnumerator Anim(Sprite[] spriteparam)
    {
        if (i >= spriteparam.Length)
        {
            i = 0;
        }

        while (i < spriteparam.Length) 
        {
            yield return new WaitForEndOfFrame();
            GetComponent<Image>().sprite = spriteparam[i];
            i++;

            if (i >= spriteparam.Length)
            {
                i = 0;               
            }
        }
    }
}
