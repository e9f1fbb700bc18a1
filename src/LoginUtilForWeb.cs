/*
 * Performs an HTTP GET and passes the body to okCallback or, once the attempts run out, calls
 * errCallBack. RequestWebData gives up at once when the device reports no network. Otherwise it
 * sets repeatCount to 4 and starts WebPost, and each failed attempt writes the remaining count
 * back to repeatCount before ErrorRequestWeb starts the next one.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class LoginUtilForWeb : MonoBehaviour {

    WWWForm phpWForm = null;
    int repeatCount = 4;

    string argsStr = string.Empty;
    const string argsFmt = "{0} : {1}  ";
    string argKey = string.Empty;
    string argValue = string.Empty;

    string webStr = string.Empty;

	public void RequestWebData(string php_url, Action<string> okCallback, Action errCallBack)
	{
		// 检查网络状态
		if (Application.internetReachability == NetworkReachability.NotReachable )
		{
			repeatCount = 0;

			if (errCallBack != null) {
				errCallBack();
			}
		}
		else
		{
			repeatCount = 4;
			StartCoroutine(WebPost(php_url, okCallback, errCallBack));
		}
	}

	void ErrorRequestWeb(string php_url, Action<string> okCallback, Action errCallBack)
	{
		StartCoroutine(WebPost(php_url, okCallback, errCallBack));
	}

	IEnumerator WebPost(string url, Action<string> okCallback, Action errCallBack) 
	{
		int tries = repeatCount;
		Debug.Log(">>>>>>   WebPost  ====" + url);

		webStr = string.Empty;
		WWW phpWWW = new WWW(url);
		yield return phpWWW;

		if (phpWWW.error != null)
		{
			tries--;
			Debug.Log(">>>>>>   WebPost  error  ====" + phpWWW.error);
		}
		else
		{
			// Success uses -1 so the branch below can tell it apart from 0, the exhausted count.
			tries = -1;

			webStr = phpWWW.text;
			Debug.Log(">>>>>>   WebPost  ok  ====" + webStr);
		}
 
		phpWForm = null;
		phpWWW.Dispose();
		phpWWW = null;

		if (tries == -1)
		{
			okCallback(webStr);
		}
		else if (tries == 0)
		{
			errCallBack();
		}
		else
		{
			repeatCount = tries;
			ErrorRequestWeb(url, okCallback, errCallBack);
		}
	}
}
