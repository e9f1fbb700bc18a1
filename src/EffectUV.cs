/*
 * Scrolls the renderer's main texture offset from the start offsets at scrollSpeedX and
 * scrollSpeedY units per second, and puts it back to the start offsets when disabled.
 */
using UnityEngine;

public class EffectUV : EffectTool
{
    public float scrollStartX = 0.0f;
    public float scrollStartY = 0.0f;

    /// <summary>
    /// This is a shared material, so the scrolled offset shows on every renderer that uses it.
    /// </summary>
    private Material _mainMaterial;
    public float scrollSpeedX = 0.0f;
    public float scrollSpeedY = 0.0f;

    private float _scrollX;
    private float _scrollY;

    public override void restart()
    {
        // Only the scroll position is reset; the material's offset catches up on the next Update.
        _scrollX = scrollStartX;
        _scrollY = scrollStartY;
    }

    private void Awake()
    {
        // Without a renderer, a material or a main texture, the component disables itself, so
        // Update never runs.
        if (GetComponent<Renderer>() == null || GetComponent<Renderer>().sharedMaterial == null || GetComponent<Renderer>().sharedMaterial.mainTexture == null)
        {
            enabled = false;
        }
        else
        {
            _mainMaterial = GetComponent<Renderer>().sharedMaterial;
        }

        _scrollX = scrollStartX;
        _scrollY = scrollStartY;
    }

    private void OnDisable()
    {
        // Putting the offset back to its start keeps the shared material from being left partway
        // through a scroll.
        _scrollX = scrollStartX;
        _scrollY = scrollStartY;

        if (_mainMaterial != null)
        {
            _mainMaterial.mainTextureOffset = new Vector2(_scrollX, _scrollY);
        }
    }

    private void Update()
    {
        if (_mainMaterial == null)
        {
            _mainMaterial = GetComponent<Renderer>().sharedMaterial;
        }

        if (_mainMaterial != null)
        {
            float dt = Time.deltaTime;
            _scrollX += dt * scrollSpeedX;
            _scrollY += dt * scrollSpeedY;
            _mainMaterial.mainTextureOffset = new Vector2(_scrollX, _scrollY);
        }
    }

}
