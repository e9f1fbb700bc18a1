using UnityEngine;

/// <summary>
/// Marks the UI viewport object. Registered for Lua (Exporter: UIViewportWrap); nothing in the
/// scripts reads or calls any member of it, so it has none of its own.
/// </summary>
public class UIViewport : MonoBehaviour
{
}
