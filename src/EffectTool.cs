/*
 * Base class for effect components, holding an activeTool flag that restart sets and stop clears;
 * subclasses override both methods.
 */
using UnityEngine;

public class EffectTool : MonoBehaviour
{
    public bool activeTool = true;

    public virtual void restart()
    {
        activeTool = true;
    }

    public virtual void stop()
    {
        activeTool = false;       
    }
}
