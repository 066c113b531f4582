// Stand-in for the game's SingletonMonoBehaviour<T>: one instance per type, created on first use
// on a GameObject of its own.
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour, new()
{
    private static T instance;

    public static T Instance => instance ??= new GameObject(typeof(T).Name).AddComponent<T>();
}
