/*
 * Sends HTTP requests and reports the result to a callback, retrying failed attempts.
 * RequestPHPData posts every key and value of a Lua table as form fields and passes a Lua table
 * with url, is_ok and msg to a Lua function. RequestWebData does a plain GET and calls okCallback
 * with the body or errCallBack. When the device reports no network, nothing is sent and the
 * failure path runs at once. Retries share the repeatCount field: each coroutine reads it as its
 * remaining attempts, and after a failure it writes back the decremented count before ErrorRequest
 * or ErrorRequestWeb starts the next coroutine.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;


public class LoginUtil : MonoBehaviour {

    WWWForm phpWForm = null;
    /// <summary>
    /// Attempts left for the current request; starting a request resets it to 4, so a request is
    /// tried at most four times.
    /// </summary>
    int repeatCount = 4;

    string argsStr = string.Empty;
    const string argsFmt = "{0} : {1}  ";
    string argKey = string.Empty;
    string argValue = string.Empty;

    string webStr = string.Empty;

	public void RequestPHPData(string php_url, NorneLix.LuaTable table, NorneLix.LuaFunction luafunc)
    {
		// 检查网络状态
        if (Application.internetReachability == NetworkReachability.NotReachable )
        {
			NorneLix.LuaTable msg_table = NorneLix.Lua.Inst.NewTable ();          
			msg_table ["url"] = php_url;
			msg_table ["is_ok"] = false;

	        repeatCount = 0;

			NorneLix.Lua.Inst.CallFunctionWithoutRet (luafunc, new object[]{ msg_table });
        }
        else
        {
			repeatCount = 4;
			StartCoroutine(PhpPost(php_url, table, luafunc));
        }
    }

	void ErrorRequest(string php_url, NorneLix.LuaTable table, NorneLix.LuaFunction luafunc)
	{
		StartCoroutine(PhpPost(php_url, table, luafunc));
	}

	IEnumerator PhpPost(string url, NorneLix.LuaTable tb, NorneLix.LuaFunction luafunc) 
    {
        int tries = repeatCount;
        argsStr = string.Empty;
        phpWForm = new WWWForm();

        System.Collections.IDictionaryEnumerator tableEnumerator = tb.GetEnumerator();
        while (tableEnumerator.MoveNext())
        {
			argKey = (string)tableEnumerator.Key;
            // Values are converted with the invariant culture, so a Lua number such as 1.5 is sent
            // as "1.5" whatever the device locale.
            argValue = Convert.ToString(tableEnumerator.Value, System.Globalization.CultureInfo.InvariantCulture);

			argsStr += string.Format(argsFmt, argKey, Regex.Unescape(argValue));
			phpWForm.AddField(argKey, argValue);
		}

        WWW phpWWW = new WWW(url, phpWForm);

        yield return phpWWW;

		NorneLix.LuaTable table = NorneLix.Lua.Inst.NewTable ();
		
		if(table == null)
			Debug.LogError ("===================  PhpPost   table is null ===========");
		if(phpWWW == null)
			Debug.LogError ("===================  phpWWW   is null ===========");

		table ["url"] = phpWWW.url;

        // Success needs both isDone and an empty error. It sets tries to 0 so the callback fires
        // with no retry, and msg holds the response after Regex.Unescape has turned escape
        // sequences such as \n into the characters they denote.
        if (phpWWW.isDone && string.IsNullOrEmpty(phpWWW.error))
        {
            tries = 0;
			table ["is_ok"] = true;
			table ["msg"] = Regex.Unescape(phpWWW.text);

			 Debugger.Log(">>>>>>   Php  ok  ====" + Regex.Unescape(phpWWW.text));
        }
        else
        {
            tries--;
			table ["is_ok"] = false;
			table ["msg"] = phpWWW.error;

			Debugger.Log(">>>>>>   Php  error  ====" + phpWWW.error);
        }

        phpWForm = null;
        phpWWW.Dispose();
        phpWWW = null;

        // Worked case: with repeatCount at 4, failures leave tries at 3, 2, 1 and then 0, so the
        // Lua function gets is_ok false after the fourth failed attempt.
        if (tries == 0)
        {
			NorneLix.Lua.Inst.CallFunctionWithoutRet(luafunc, new object[]{table});
        }
        else
        {
			// Stores the decremented count so the next coroutine, which reads repeatCount, starts
			// with one fewer attempt.
			repeatCount = tries;
			ErrorRequest(url, tb, luafunc);
        }
    }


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
			// -1 marks success so it cannot be confused with 0, which means the attempts ran out.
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
