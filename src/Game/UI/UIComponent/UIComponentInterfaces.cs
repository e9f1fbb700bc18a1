/*
 * Interfaces for UI components: child lookup and creation by path with visibility, a raycast
 * switch on a canvas filter, and a string state.
 */
using UnityEngine;

namespace Game.UI.UIComponent
{
    public interface IKContainer
    {
        GameObject GetChild(string path);
        T GetChildComponent<T>(string path) where T : Component;
        T AddChildComponent<T>(string path) where T : Component;
        bool Visible { get; set; }
    }

    public interface IRaycastable : ICanvasRaycastFilter
    {
        bool Raycast { get; set; }
    }

    public interface IStateChangeable
    {
        string State { get; set; }
    }
}
