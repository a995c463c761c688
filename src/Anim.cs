using UnityEngine;

/// <summary>
/// Easing curves for the home page animations
/// </summary>
public class Anim
{
    public static class Ease
    {
        // value at time 0 or before, 0 at duration and after
        public static float In(float value, float power, float time, float duration)
        {
            if (time <= 0)
                return value;
            if (time >= duration)
                return 0;
            return value * (1 - Mathf.Pow(time / duration, power));
        }

        // grows without bound
        public static float Out(float time, float power)
        {
            return Mathf.Pow(time, power);
        }
    }
}
