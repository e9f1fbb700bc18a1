/*
 * Reports device information to a Lua callback, picking the source by platform. Editor, web player
 * and iPhone builds get a fixed JSON string whose fields all hold that platform's label. Android
 * asks the native side through AndroidProxy, and any other platform gets a plain message string.
 * Application.isEditor is tested first, so the editor stub is used whenever the code runs in the
 * editor.
 */
using UnityEngine;

using NorneLix;

public class PhoneTools
{
    public static void GetDeviceInfo(LuaFunction func)
    {
        string res_str = string.Empty;

        if (Application.isEditor)
        {
            // All three fixed strings carry the same eleven keys, each set to the platform label.
            res_str = "{\"device_id\":\"editor\",\"imsi\":\"editor\",\"produce_cmpy\":\"editor\",\"network_type\":\"editor\",\"mac_address\":\"editor\",\"width_heigth\":\"editor\",\"os_version\":\"editor\",\"os_name\":\"editor\",\"phone_brand\":\"editor\",\"phone_type\":\"editor\",\"Action\":\"editor\"}";
			Lua.Inst.CallFunctionWithoutRet (func, res_str);
        }
        else if (Application.isWebPlayer)
        {
            res_str = "{\"device_id\":\"webPlayer\",\"imsi\":\"webPlayer\",\"produce_cmpy\":\"webPlayer\",\"network_type\":\"webPlayer\",\"mac_address\":\"webPlayer\",\"width_heigth\":\"webPlayer\",\"os_version\":\"webPlayer\",\"os_name\":\"webPlayer\",\"phone_brand\":\"webPlayer\",\"phone_type\":\"webPlayer\",\"Action\":\"webPlayer\"}";
            Lua.Inst.CallFunctionWithoutRet(func, res_str);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            res_str = AndroidProxy.CallAndroidFunctionT<string>("GetDeviceInfo");
			Debugger.Log("======>>>>>>  GetDeviceInfo:     " + res_str);
			Lua.Inst.CallFunctionWithoutRet(func, res_str);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            res_str = "{\"device_id\":\"iphone\",\"imsi\":\"iphone\",\"produce_cmpy\":\"iphone\",\"network_type\":\"iphone\",\"mac_address\":\"iphone\",\"width_heigth\":\"iphone\",\"os_version\":\"iphone\",\"os_name\":\"iphone\",\"phone_brand\":\"iphone\",\"phone_type\":\"iphone\",\"Action\":\"iphone\"}";
			Lua.Inst.CallFunctionWithoutRet (func, res_str);
        }
		else
		{
			// The callback still runs here, but with a non-JSON message, so Lua code that parses
			// the result has to handle that case.
			Lua.Inst.CallFunctionWithoutRet (func, "GetDeviceInfo有问题啊");
		}
    }

    /// <summary>
    /// Calls the Android proxy with no platform check; the result is whatever int the native side
    /// returns.
    /// </summary>
    public static int  GetOpenglEsVersion()
    {
        int res = AndroidProxy.CallAndroidFunctionT<int>("GetOpenglEsVersion");
        return res;
    }

	/// <summary>
	/// Passes "1" on every platform except Android, where the native side supplies the value; the
	/// callback runs exactly once in every branch.
	/// </summary>
	public static void GetRawFNPid(LuaFunction func)
	{
		string res_str = "1";

		if (Application.isEditor)
		{
			Lua.Inst.CallFunctionWithoutRet (func, res_str);
		}
		else if (Application.isWebPlayer)
		{
			Lua.Inst.CallFunctionWithoutRet(func, res_str);
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			res_str = AndroidProxy.CallAndroidFunctionT<string>("GetRawFNPid");
			Debugger.Log("======>>>>>>  GetRawFNPid:    " + res_str);
			Lua.Inst.CallFunctionWithoutRet(func, res_str);
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Lua.Inst.CallFunctionWithoutRet (func, res_str);
		}
		else
		{
			Lua.Inst.CallFunctionWithoutRet (func, res_str);
		}
	}
}
