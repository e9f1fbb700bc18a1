/*
 * Passes a URL to the Android side's openUrl call.
 */
using UnityEngine;
using LitJson;
using NorneLix;

public class OpenUrl : MonoBehaviour
{
    public static void Open(string url)
    {
		AndroidProxy.CallAndroidFunction("openUrl", url);
    }
}
