/*
 * Result of a WWW load tagged with an event name, plus its callback.
 */
using UnityEngine;

public struct LoadedResult
{
    public string event_name;
    public WWW www;
}

public delegate void OnLoaded(LoadedResult result);
