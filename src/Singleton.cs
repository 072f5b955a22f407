/*
 * Sets Instance to the most recent object to run Awake.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T: Component
{
    public static T Instance{  get; private set;}
    protected virtual void Awake()
    {
        Instance = this as T;
    }
}
