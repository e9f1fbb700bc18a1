/*
 * Drives a loading bar's fill and percentage text, and hides the panel by moving it off to the
 * side once loading is nearly done.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameLoading: MonoBehaviour
{
    public RawImage bgImg;
    public Image barImg;
    public Text barTxt;

    /// <summary>
    /// Example: a value of 0.456 shows "45%".
    /// </summary>
    string barTxtFt = "{0}%";
    public static GameLoading Instance;

    Vector3 hide_pos = new Vector3(10000, 0, 0);

    bool isInit = false;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        isInit = true;
    }

    void OnDestory()
    {
        isInit = false;
        Instance = null;
    }

    /// <summary>
    /// Calls made before Start has run are ignored. The percentage is truncated, and from 0.99 up
    /// the panel hides: 0.995 shows 99% and moves away, while 0.98 shows 98% and stays.
    /// </summary>
    public void SetLoadingBar(float value)
    {
        if (isInit)
        {
            barImg.fillAmount = value;
            barTxt.text = string.Format(barTxtFt, (int)(value * 100));
            if (value >= 0.99)
            {
                this.transform.localPosition = hide_pos;
            }
            else
            {
                this.transform.localPosition = Vector3.one;
            }
        }
    }
}
