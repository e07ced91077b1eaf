/*
 * Keeps one persistent instance across scene loads and exposes it through a static accessor.
 */
using UnityEngine;

[System.Serializable]
public class GameMusic : MonoBehaviour
{
    [System.NonSerialized]
    static GameMusic instance = null;

    public static GameMusic GetInstance()
    {
        return instance;
    }

    public virtual void Awake()
    {
        // The first object to wake claims the static slot; any later copy destroys its own
        // GameObject, so the existing one stays.
        if (instance != null && instance != this)
            Destroy(gameObject);
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }
}
