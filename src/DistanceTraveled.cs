/*
 * Each frame, until either game mode ends, stores this object's local x position as a whole-number
 * distance in a static field other code can read.
 */
using UnityEngine;

[System.Serializable]
public class DistanceTraveled : MonoBehaviour
{
    [System.NonSerialized]
    public static int distanceTraveled = 0;

    [System.NonSerialized]
    public static float previousPosition = 0f;

    [System.NonSerialized]
    public static float distanceXCurrent = 0f;

    public virtual void Start()
    {

    }


    public virtual void Update()
    {
        // Clamped to 0..3000 and then floored, so x = 12.7 gives 12 and x = -5 gives 0; the value
        // stops changing once either flag is set.
        if (!Gameplay.isGameOver && !Gameplay_180sec.isGameOver)
        distanceTraveled = Mathf.FloorToInt(Mathf.Clamp(transform.localPosition.x, 0, 3000));
    }
}
