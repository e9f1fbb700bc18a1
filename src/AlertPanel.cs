/*
 * Shows one message with a single confirm button and passes "ok" to a caller-supplied callback
 * when it is clicked. Text set before Start is stored and replayed by Start. The panel is shown by
 * moving it to its parent's origin and hidden by moving it far off to the side, never by
 * deactivating it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AlertPanel : MonoBehaviour
{
    public Button btnOk;
    public Button btnSure;
    public Button btnCancel;
    public Text descTxt;

    string descStr = string.Empty;
    Action<string> callback;
    public static AlertPanel Instance;

    Vector3 hide_pos = new Vector3(10000, 0, 0);

    bool isInit = false;

    void Awake()
    {
        Instance = this;

        btnOk.gameObject.SetActive(false);
        btnCancel.gameObject.SetActive(false);
        btnSure.gameObject.SetActive(true);
    }

    void Start()
    {
        isInit = true;
        btnSure.onClick.AddListener(OkClickHandler);
        if (string.Empty != descStr)
        {
            SetText(descStr, callback);
        }

    }

    void OnDestory()
    {
        isInit = false;
        Instance = null;
    }

    /// <summary>
    /// With no callback set, a click does nothing and the panel stays up. Otherwise the panel hides
    /// first, so the callback can call SetText to show it again.
    /// </summary>
    void OkClickHandler()
    {
        if (callback != null)
        {
            this.transform.localPosition = hide_pos;
            callback("ok");
        }
    }

    public void SetText(string value, Action<string> cb)
    {
        callback = cb;
        descStr = value;
        if (isInit)
        {

            this.transform.localPosition = Vector3.zero;
            descTxt.text = descStr;
            btnSure.gameObject.SetActive(true);
        }
    }
}
