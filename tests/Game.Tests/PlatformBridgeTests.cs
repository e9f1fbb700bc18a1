using System.Collections.Generic;
using System.Linq;
using NorneLix;
using UnityEngine;
using Xunit;

/// <summary>
/// The Android bridge (AndroidProxy) and what Lua reaches through it: the FN SDK, location, speech,
/// OpenUrl, PhoneTools. The Java side is the engine stand-in's device (AndroidJNIStandIn); its answers
/// come back as the device sends them, a message to the StartUp object.
/// </summary>
public class PlatformBridgeTests
{
	/// <summary>
	/// CallsSince fails any call made to a class other than this one.
	/// </summary>
	const string Bridge = "com.game.sdk.AndroidProxy";
	readonly Lua lua;

	public PlatformBridgeTests()
	{
		TestEnv.Boot();
		lua = Lua.Inst;
	}

	static void DeviceSays(string msg)
	{
		// Goes through SendMessage to the StartUp object, the same route the device's answers
		// take.
		GameObject.Find("StartUp").SendMessage("OnAndroidCallback", msg);
	}

	// The bridge calls made since mark, as "method(arg,arg)".
	static string[] CallsSince(int mark)
	{
		// Calls grows for the whole run, so the mark must be taken before the calls under test are
		// made.
		var calls = AndroidJNIStandIn.Calls.Skip(mark).ToList();
		Assert.All(calls, c => Assert.True(c.ClassName == Bridge && c.IsStatic, c.ToString()));
		return calls.Select(c => c.Method + "(" + string.Join(",", c.Args) + ")").ToArray();
	}

	[Fact]
	public void AndroidProxyCallReachesTheDeviceAndAMessageReachesEveryCallback()
	{
		// Boot leaves the AndroidProxy component on the StartUp root.
		Assert.NotNull(GameObject.Find("StartUp").GetComponent<AndroidProxy>());
		int mark = AndroidJNIStandIn.Calls.Count;
		AndroidProxy.CallAndroidFunction("setDebug", "1", 2);
		Assert.Equal(new[] { "setDebug(1,2)" }, CallsSince(mark));
		// The int argument 2 arrives as an int, not as a string.
		Assert.Equal(new object[] { "1", 2 }, AndroidJNIStandIn.Calls[mark].Args);

		List<string> first = new List<string>(), second = new List<string>();
		// The first callback throws on "not json". The second still receives that message, so one
		// failing callback does not stop the others.
		AndroidProxy.AddCallBack_CSharp(m => { if (m == "not json") throw new System.FormatException(); first.Add(m); });
		AndroidProxy.AddCallBack_CSharp(m => second.Add(m));
		DeviceSays("{\"Action\":\"ACT_PING\"}");
		DeviceSays("not json");
		Assert.Equal(new[] { "{\"Action\":\"ACT_PING\"}" }, first);
		Assert.Equal(new[] { "{\"Action\":\"ACT_PING\"}", "not json" }, second);
	}

	[Fact]
	public void FnSdkCallsReachTheDeviceAndItsAnswersReachTheLuaDelegate()
	{
		// The delegate records each action both in arrival order and keyed by its name, storing
		// the JSON under that key.
		lua.DoString(@"sdk = {}
			NewFNSdk.callLuaDelegate = function(act, js) sdk[#sdk + 1] = act; sdk[act] = js end
			NewFNSdk.Init()");
		int mark = AndroidJNIStandIn.Calls.Count;
		DeviceSays("{\"Action\":\"ACT_INIT_SUCC\"}");
		// ACT_INIT_SUCC makes the SDK ask the device for its supported functions.
		Assert.Equal(new[] { "initSupportFuncCallBackUnity()" }, CallsSince(mark));
		// The list alternates names and 'true'/'false', separated by U+0001. A name missing from
		// it, such as showGameCenter, reads as false, and handling the list ends in
		// ACT_SDK_INIT_FINISH.
		DeviceSays("{\"Action\":\"ACT_CHECK_SUPPORT\",\"msg\":\"showBBS\\u0001true\\u0001logout\\u0001false\\u0001switchUser\\u0001true\"}");
		Assert.Equal(new object[] { "ACT_SDK_INIT_FINISH", true, false, true, false },
			lua.DoString(@"return sdk[#sdk], NewFNSdk.IsSupportFunction('showBBS'), NewFNSdk.IsSupportFunction('logout'),
				NewFNSdk.IsSupportFunction('switchUser'), NewFNSdk.IsSupportFunction('showGameCenter')"));

		mark = AndroidJNIStandIn.Calls.Count;
		lua.DoString(@"NewFNSdk.Login() NewFNSdk.SetOauthData('{""t"":1}') NewFNSdk.Logout() NewFNSdk.JmOpenGM()
			NewFNSdk.ShowUserCenter() NewFNSdk.QihooRegRealName() NewFNSdk.MomoGetOtherUserInfo('u9')
			NewFNSdk.LogSelectServer('12', 'Ann', 's3') NewFNSdk.LogEnterGame('r1', 'Ann', '12', 's3', 'S3')
			NewFNSdk.LogOnline('idle')");
		// Some Lua names map to bridge methods named differently: for example,
		// MomoGetOtherUserInfo calls momoGetUserInfo and ShowUserCenter calls showUserCenter.
		Assert.Equal(new[] { "login()", "SetOauthData({\"t\":1})", "logout()", "JmOpenGM()", "showUserCenter()", "qihooRegRealName()",
			"momoGetUserInfo(u9)", "logSelectServer(12,Ann,s3)", "logEnterGame(r1,Ann,12,s3,S3)", "logOnline(idle)" }, CallsSince(mark));

		string login = "{\"Action\":\"ACT_LOGIN_SUCC\",\"msg\":\"{\\\"uid\\\":\\\"7\\\"}\"}";
		DeviceSays(login);
		// The delegate receives the device's whole JSON message as its second argument.
		Assert.Equal(new object[] { "ACT_LOGIN_SUCC", login }, lua.DoString("return sdk[#sdk], sdk.ACT_LOGIN_SUCC"));

		// A forced update told before Lua registers is held until it does; other results are not.
		DeviceSays("{\"Action\":\"ACT_UPDATE_SUCC\",\"res\":\"2\"}");
		lua.DoString("upd = 0 NewFNSdk.InitCallForCheckUpdate(function() upd = upd + 1 end)");
		DeviceSays("{\"Action\":\"ACT_UPDATE_SUCC\",\"res\":\"1\"}");
		// upd ends at 1, and the delegate's last action is still ACT_LOGIN_SUCC, so neither update
		// answer reached callLuaDelegate.
		Assert.Equal(new object[] { 1.0, "ACT_LOGIN_SUCC" }, lua.DoString("return upd, sdk[#sdk]"));
	}

	[Fact]
	public void PaymentReachesTheDeviceAndNeverComesBackPaidByItself()
	{
		lua.DoString("paid = {} NewFNSdk.callLuaDelegate = function(act, js) paid[#paid + 1] = act end NewFNSdk.Init()");
		int mark = AndroidJNIStandIn.Calls.Count;
		// All thirteen arguments are passed through in order, and 10 stays an int.
		lua.DoString("NewFNSdk.Pay('u1', 'Gems', '60 gems', '6.00', '1', 10, 'p60', 'gem', 's3', 'Ann', 'r1', '12', 'order-77')");
		AndroidJNIStandIn.Call pay = AndroidJNIStandIn.Calls.Skip(mark).Single(c => c.Method == "pay");
		Assert.Equal(new object[] { "u1", "Gems", "60 gems", "6.00", "1", 10, "p60", "gem", "s3", "Ann", "r1", "12", "order-77" }, pay.Args);

		// Thirty frames with no answer add nothing to paid. Only the device's own message, here a
		// cancel, reaches Lua.
		PlayerLoop.RunFrames(30);
		Assert.Equal(0.0, lua.DoString("return #paid")[0]);
		DeviceSays("{\"Action\":\"ACT_PAY_CANCEL\",\"msg\":\"order-77\"}");
		Assert.Equal(new object[] { 1.0, "ACT_PAY_CANCEL" }, lua.DoString("return #paid, paid[1]"));
	}

	[Fact]
	public void LocationAnswerReachesLuaOnce()
	{
		int mark = AndroidJNIStandIn.Calls.Count;
		// Init is called twice, yet the one answer must still reach Lua only once.
		lua.DoString(@"loc = {}
			LocationUtil.Init() LocationUtil.Init()
			LocationUtil.callLuaDelegate = function(act, js) loc[#loc + 1] = act .. ' ' .. js end
			LocationUtil.ReqLocation()");
		string where = "{\"Action\":\"ACT_LOCATION\",\"lat\":\"31.23\",\"lng\":\"121.47\"}";
		DeviceSays(where);
		lua.DoString("LocationUtil.UnRegisterLocation()");
		// Only two calls appear, so neither Init call asked the device for anything.
		Assert.Equal(new[] { "reqLocation()", "unRegisterLocation()" }, CallsSince(mark));
		Assert.Equal(new object[] { 1.0, "ACT_LOCATION " + where }, lua.DoString("return #loc, loc[1]"));
	}

	[Fact]
	public void OpenUrlPhoneToolsAndSpeechCallsReachTheDevice()
	{
		// Preset answers are keyed "class.method".
		AndroidJNIStandIn.Returns[Bridge + ".GetDeviceInfo"] = "{\"device_id\":\"d1\"}";
		AndroidJNIStandIn.Returns[Bridge + ".GetOpenglEsVersion"] = 3;
		AndroidJNIStandIn.Returns[Bridge + ".GetRawFNPid"] = "42";
		int mark = AndroidJNIStandIn.Calls.Count;
		// PhoneTools reads Application.platform, so it is set to Android only for this block and
		// restored in finally.
		Application.platform = RuntimePlatform.Android;
		try
		{
			lua.DoString(@"dev = {} OpenUrl.Open('http://127.0.0.1/notice')
				PhoneTools.GetDeviceInfo(function(s) dev.info = s end)
				dev.gles = PhoneTools.GetOpenglEsVersion()
				PhoneTools.GetRawFNPid(function(s) dev.pid = s end)
				SpeechUtil.Init()
				SpeechUtil.callLuaDelegate = function(act, js) dev.speech = act end
				SpeechUtil.StartSpeech('k1', 'v.amr') SpeechUtil.SetVoiceVolume(80)
				SpeechUtil.UploadVoice('k1', 'r1', 's3', 'v.amr') SpeechUtil.DownloadVoice('s3', 'vc', 'w.amr')");
		}
		finally
		{
			Application.platform = RuntimePlatform.WindowsPlayer;
			foreach (string m in new[] { "GetDeviceInfo", "GetOpenglEsVersion", "GetRawFNPid" })
				AndroidJNIStandIn.Returns.Remove(Bridge + "." + m);
		}
		Assert.Equal(new[] { "openUrl(http://127.0.0.1/notice)", "GetDeviceInfo()", "GetOpenglEsVersion()", "GetRawFNPid()",
			"startSpeech(k1,v.amr)", "setVoiceVolume(80)", "uploadVoice(k1,r1,s3,v.amr)", "downloadVoice(s3,vc,w.amr)" }, CallsSince(mark));
		DeviceSays("{\"Action\":\"ACT_SPEECH_TEXT\",\"text\":\"hi\"}");
		// The preset values have reached Lua by now, with the int 3 arriving as the Lua number
		// 3.0.
		Assert.Equal(new object[] { "{\"device_id\":\"d1\"}", 3.0, "42", "ACT_SPEECH_TEXT", 1.0 },
			lua.DoString("return dev.info, dev.gles, dev.pid, dev.speech, PlatformUtil.platform"));

		// Off Android the channel pid is "1" and the device is not asked.
		mark = AndroidJNIStandIn.Calls.Count;
		// Off Android the callback runs during the call itself, so p is already set when the chunk
		// returns.
		Assert.Equal("1", lua.DoString("local p PhoneTools.GetRawFNPid(function(s) p = s end) return p")[0]);
		Assert.Empty(CallsSince(mark));
	}
}
