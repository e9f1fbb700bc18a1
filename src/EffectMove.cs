/*
 * Moves the object each frame by translationValue per second, along world or local axes; for
 * example, (0, 1, 0) moves it one unit a second along Y.
 */
using UnityEngine;

public class EffectMove : EffectTool
{
    public bool worldSpace;
    public Vector3 translationValue;

    void Update()
    {
        float dt = Time.deltaTime;
        transform.Translate(translationValue * dt, worldSpace ? Space.World : Space.Self);
    }
}
