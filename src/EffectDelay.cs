/*
 * Keeps every direct child hidden until delayTime seconds have passed, then shows them. restart
 * hides them again and starts the countdown over.
 */
using UnityEngine;

public class EffectDelay : EffectTool
{
    public float delayTime;

    private float _timer;
    private bool _done;

    private void setChildActive(bool value)
    {
        for (int count = transform.childCount, i = 0; i < count; i++)
        {
            Transform t = transform.GetChild(i);
            if (t != null)
                t.gameObject.SetActive(value);
        }
    }

    public override void restart()
    {
        _timer = delayTime;
        activeTool = true;
        _done = false;
        // With a delayTime of 0, the children reappear on the next Update, because the timer then
        // drops to or below zero.
        setChildActive(false);
    }

    public override void stop()
    {
        activeTool = false;
    }

    // Use this for initialization
    void Awake()
    {
        setChildActive(false);
    }

    // Use this for initialization
    void Start()
    {
        _timer = delayTime;
        // A non-positive delay shows the children at once instead of waiting a frame.
        if (delayTime <= 0)
        {
            setChildActive(true);
            _done = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!_done)
        {
            _timer -= Time.deltaTime;
            if (_timer <= 0)
            {
                setChildActive(true);
                _done = true;
            }
        }
    }
}
