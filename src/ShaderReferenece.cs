/*
 * Holds an inspector-assigned array of shaders; this class itself never reads it.
 */
using UnityEngine;

public class ShaderReferenece : MonoBehaviour 
{
    [SerializeField]
    private Shader[] Shaders;
}
