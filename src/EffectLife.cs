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
        // _time restarts at zero on hiding, so a reactivated object runs its full life.
        if(_time >= life)
        {
            _time = 0f;
            gameObject.SetActive(false);
        }
    }
}
