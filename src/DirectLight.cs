/*
 * Once, at Start, publishes the object's local position as the global shader vector _DirectLight.
 * Later moves of the object do not update it.
 */
using UnityEngine;

public class DirectLight : MonoBehaviour
{
    void Start()
    {
        Vector4 directLight = new Vector4(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z, 1);
        // All four components are normalized, including w, so a localPosition of (1, 0, 0) becomes
        // about (0.707, 0, 0, 0.707).
        directLight = Vector4.Normalize(directLight);
        Shader.SetGlobalVector("_DirectLight", directLight);
    }
}
