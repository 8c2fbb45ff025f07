/*
 * Creates T lazily with its parameterless constructor on the first Instance read, then returns
 * that object.
 */
using UnityEngine;

public abstract class Singleton<T> where T : new()
{
    protected Singleton() { }

    private static T _instance;

    public static T Instance
    {
        get { return _instance == null ? _instance = new T() : _instance; }
    }
}
