using UnityEngine;

public class EffectLife : EffectTool
{
    public float life = 5f;

    private float _time = 0f;
    private bool isActive;

    void Start ()
    {
        if (gameObject.activeSelf)
        {
            isActive = true;
        }
        else
        {
            isActive = false;
        }
    }

	void Update ()
    {
        _time += Time.deltaTime;
        // _time is never reset, so a reactivated object hides again on its next frame.
        if(_time >= life)
        {
            gameObject.SetActive(false);
        }
    }
}
