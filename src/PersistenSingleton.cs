/*
 * Keeps the first instance of T in a static Instance that lasts across scene loads. A later copy
 * destroys its own GameObject in Awake.
 */
using UnityEngine;

public class PersistenSingleton<T> : MonoBehaviour where T: Component
{
    public static T Instance{  get; private set;}
    protected virtual void Awake()
    {
        if (Instance == null)
        {
            Instance = this as T;
        }else if (Instance != this)
        {
            Destroy(gameObject);
        }
         DontDestroyOnLoad(gameObject);
    }
}
