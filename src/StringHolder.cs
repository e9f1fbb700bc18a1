/*
 * A ScriptableObject asset that only stores an array of strings.
 */
using UnityEngine;

[System.Serializable]
public class StringHolder : ScriptableObject
{
    public string[] content;
}
