/*
 * Slides a RectTransform along one axis for three seconds using Anim.Ease curves. The Ease value
 * chooses the curve and Direction chooses the axis and sign, while the other coordinate is kept.
 * Leaf starts IEMove from Start and OnEnable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomeAnim : MonoBehaviour
{
   
    public enum Direction
    {
        Left,
        Right,
        Top,
        Bottom
    }

    public enum Ease
    {
        In,
        Out
    }


  
    public static IEnumerator IEMove(GameObject gameobject, Direction direction, Ease ease = Ease.In, float delay = 0f)
    {
        float time = Time.time;
        float lerp = 0f;

        // The do-while runs at least one frame and stops once three seconds have passed. The last
        // value written stays as the final position.
        do
        {
            yield return new WaitForEndOfFrame();
            switch (ease)
            {
                case Ease.In:
                    // Ease.In uses the element's width as its first argument and doubles time
                    // before subtracting delay. After 1 s with a delay of 0.5, the time argument
                    // is (1 + 0.01) × 2 − 0.5 = 1.52.
                    lerp = Anim.Ease.In(gameobject.GetComponent<RectTransform>().sizeDelta.x, 3, (Time.time - time + 0.01f) * 2 - delay, 1);
                    break;
                case Ease.Out:
                    // For Ease.Out, delay reduces the second argument instead of shifting time.
                    lerp = Anim.Ease.Out((Time.time - time + 0.01f) * 5, 2 - delay);
                    break;
            }


            switch (direction)
            {
                case Direction.Left:
                    // Left and Bottom negate the eased value, while Right and Top use it as it is.
                    gameobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(lerp * -1, gameobject.GetComponent<RectTransform>().anchoredPosition.y);
                    break;
                case Direction.Right:
                    gameobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(lerp, gameobject.GetComponent<RectTransform>().anchoredPosition.y);
                    break;
                case Direction.Bottom:
                    gameobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(gameobject.GetComponent<RectTransform>().anchoredPosition.x, lerp * -1);
                    break;
                case Direction.Top:
                    gameobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(gameobject.GetComponent<RectTransform>().anchoredPosition.x, lerp);
                    break;

            }

        } while ((Time.time - time) < 3f);

    }
}
