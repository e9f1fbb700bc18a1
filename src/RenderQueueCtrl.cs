/*
 * Writes RenderQueueLayer into the shared material's render queue every frame, which affects every
 * object using that material.
 */
using UnityEngine;

public class RenderQueueCtrl : MonoBehaviour
{
    public int RenderQueueLayer;

    void Start ()
    {
       
    }

    void Update ()
    {
        GetComponent<Renderer>().sharedMaterial.renderQueue = RenderQueueLayer;       
    }
}
