/*
 * Turns a UI element in 10-degree steps, one step per frame, inside coroutines until it lands on a
 * right angle. RotationRandom starts RotateRandom, which picks a target from degree and snaps to
 * it when reached. IsDoneRotate and IsDoneResetRotation wrap the private coroutines so that a
 * caller can yield on them and wait until they finish.
 */
using UnityEngine;
using System.Collections;

public class ButtonRotation : MonoBehaviour
{
    int[] degree = {0,90,180,270,360};

    public void RotationRandom()
    {
        StartCoroutine(RotateRandom());
    }
    public IEnumerator IsDoneRotate()
    {
        yield return Rotate();
    }
    public IEnumerator IsDoneResetRotation()
    {   
        yield return _ResetRotation();
    }
    private IEnumerator _ResetRotation()
    {   
        float t = Time.time;
        // The lerp factor 2 × elapsed reaches 1 after half a second, which makes z exactly 0 and
        // ends the loop. From 270, at 0.25 s z becomes 270 + (0 − 270) × 0.5 = 135, so it turns
        // back through 180 rather than forward.
        while(GetComponent<RectTransform>().eulerAngles.z != 0)
        {
            yield return new WaitForEndOfFrame();
            print("Merhabalar");
            GetComponent<RectTransform>().eulerAngles = new Vector3(
            
            0,
            0,
            Mathf.Lerp(GetComponent<RectTransform>().eulerAngles.z, 0, 2*(Time.time - t))
        );
        }
    }

    private IEnumerator Rotate()
    {
        while(true)
        {
            yield return new WaitForEndOfFrame();
            GetComponent<RectTransform>().Rotate(Vector3.forward, 10f);

            // eulerAngles.z reads back in 0 to 360. Each band covers the 10 degrees below a right
            // angle, so 10-degree steps always land in one of them. For example, starting at 35,
            // the angle passes 45, 55 and so on to 85 and snaps to 90.
            float val =  GetComponent<RectTransform>().eulerAngles.z;

            if(val >= -10 && val <= 0)
            {   
                
                GetComponent<RectTransform>().eulerAngles = new Vector3(0,0,0);
                print("Dogru Kisim burasi");
                yield break;
                
            }

            if(val >= 80 && val <= 90)
            {   
                GetComponent<RectTransform>().eulerAngles = new Vector3(0,0,90);
                yield break;
            }

            if(val >= 170 && val <= 180)
            {   
                GetComponent<RectTransform>().eulerAngles = new Vector3(0,0,180);
                yield break;
            }

            if(val >= 260 && val <= 270)
            {   
                GetComponent<RectTransform>().eulerAngles = new Vector3(0,0,270);
                yield break;
            }
            
            if(val >= 350 && val <= 360) 
            {   
                GetComponent<RectTransform>().eulerAngles = new Vector3(0,0,0);
                print("Dogru Kisim burasi");
                yield break;
            }
        }
    }

    private IEnumerator RotateRandom()
    {   
        int r1 = Random.Range (0, degree.Length);

        while(true)
        {   
            yield return new WaitForEndOfFrame();
            // The angle is read and rounded before this frame's step, so the check uses the
            // previous angle. For a target of 180 starting from 0, val reaches 170, the step
            // brings the element to 180, and it snaps there.
            float val =  Mathf.Round(GetComponent<RectTransform>().eulerAngles.z);
            GetComponent<RectTransform>().Rotate(Vector3.forward, 10f);
            if(val >= degree[r1] - 10 && val <= degree[r1])
            {   
                if(degree[r1] == 360)
                {   
                    GetComponent<RectTransform>().eulerAngles = new Vector3(0,0,0);
                }
                GetComponent<RectTransform>().eulerAngles = new Vector3(0,0,degree[r1]);
                yield break;
            }
        }
    }

    private IEnumerator RotateRandom_()
    {   
        yield return RotateRandom();
    }


}
