/*
 * On Start, sets the wrap mode of the renderer's shared main texture to Repeat or Clamp, and
 * restores a mode on destroy. The texture is an asset, so the change reaches everything that uses
 * it.
 */
using UnityEngine;

public class EffectWrapMode : MonoBehaviour
{
    public bool isReapeat = true;

    private bool oldWrapIsReapeat;

    private void Start()
    {
        if (GetComponent<Renderer>().sharedMaterial.mainTexture.wrapMode == TextureWrapMode.Repeat)
        {
            oldWrapIsReapeat = true;

            if (!isReapeat)
                GetComponent<Renderer>().sharedMaterial.mainTexture.wrapMode = TextureWrapMode.Clamp;
        }
        else
        {
            // When the texture was not Repeat and isReapeat is false, nothing changes, and
            // oldWrapIsReapeat keeps its default of false.
            if (isReapeat)
            {
                oldWrapIsReapeat = false;

                GetComponent<Renderer>().sharedMaterial.mainTexture.wrapMode = TextureWrapMode.Repeat;
            }
        }
    }

    private void OnDestroy()
    {
        // Any original mode other than Repeat is restored as Clamp.
        if (oldWrapIsReapeat)
        {
            GetComponent<Renderer>().sharedMaterial.mainTexture.wrapMode = TextureWrapMode.Repeat;
        }
        else
        {
            GetComponent<Renderer>().sharedMaterial.mainTexture.wrapMode = TextureWrapMode.Clamp;
        }
    }
}
