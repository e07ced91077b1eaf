/*
 * Ends the game when a joint on this object breaks by logging the break force and setting the
 * shared game-over flag.
 */
using UnityEngine;

[System.Serializable]
public class CheckJointBreak : MonoBehaviour
{
    public virtual void Start()
    {

    }

    public virtual void Update()
    {

    }

    public virtual void OnJointBreak(float breakForce)
    {
        Debug.Log("Joint Broke!, force: " + breakForce);
        print("Joint broke!");
        Gameplay.isGameOver = true;
    }

}
