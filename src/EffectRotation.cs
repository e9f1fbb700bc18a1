/*
 * Spins the object by rotationValue degrees per second on each axis, in world or local space. The
 * default of 360 on Y is one full turn a second.
 */
using UnityEngine;

public class EffectRotation : EffectTool
{
    public bool worldSpace;

    public Vector3 rotationValue = new Vector3(0, 360, 0);

    void Update()
    {
        float dt = Time.deltaTime;
        transform.Rotate(dt * rotationValue.x, dt * rotationValue.y, dt * rotationValue.z,
            worldSpace ? Space.World : Space.Self);
    }
}
