/*
 * Tests game utility classes by running Lua against the shared Lua.Inst interpreter, advancing
 * frames with PlayerLoop and then checking C# state or the values Lua returns. TestEnv.LogMark and
 * LogSince bracket each step, so a failing assertion shows the log text produced since the mark.
 * Numbers that come back from Lua arrive as double, which is why expected arrays hold values such
 * as 1.0 and 2.0. Lua globals such as tw stay alive between Run and DoString calls within one
 * test.
 */
using System;
using System.IO;
using System.Linq;
using LitJson;
using NorneLix;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Utilities, Lua helpers and logging, driven through their wraps and the player loop.</summary>
public class UtilTests
{
	readonly Lua lua;

	/// <summary>
	/// xUnit creates a new instance for each fact, so Boot runs before every test and before
	/// Lua.Inst is read.
	/// </summary>
	public UtilTests()
	{
		TestEnv.Boot();
		lua = Lua.Inst;
	}

	// Runs Lua text as a function of args, as scripts call the wraps.
	object[] Run(string body, params object[] args)
	{
		int mark = TestEnv.LogMark();
		// The body is wrapped as "return function(...) body end", and DoString hands back that
		// function as element 0. CallFunction then passes args as varargs, so a body reads them
		// with "local a, b = ...".
		object[] r = lua.CallFunction((LuaFunction)lua.DoString("return function(...) " + body + " end")[0], args);
		// A null result counts as failure, and the message carries the log since the mark so any
		// Lua error text appears in the report.
		Assert.True(r != null, TestEnv.LogSince(mark));
		return r;
	}

	[Fact]
	public void TweensReachTheirEndValuesAndCallBack()
	{
		GameObject go = new GameObject("tween", typeof(RectTransform), typeof(Image));
		Image img = go.GetComponent<Image>(), other = new GameObject("tween2", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
		// cb(k) builds a closure that sets tw[k]. The tweens stored in tw.done and tw.dropped run
		// for 10 seconds so they are still going when they are killed below.
		Run(@"local rt, img, other = ...
			tw = {}
			local function cb(k) return function() tw[k] = true end end
			CommonUtil.TransformDoLocalMove(rt, Vector3.New(30, 60, 0), 0.5, cb('move'))
			CommonUtil.TransformDoScale(rt, Vector3.New(2, 2, 2), 0.5, cb('scale'))
			CommonUtil.TweenerSetComplete(CommonUtil.TweenerSetEase(CommonUtil.TweenerImageColor(img, Color.New(1, 0, 0, 1), 0.5), 1), cb('color'))
			CommonUtil.TweenerImageFillAmount(img, 0.25, 0.5, cb('fill'))
			tw.done = CommonUtil.TweenerImageFillAmount(other, 0.5, 10, cb('killDone'))
			tw.dropped = CommonUtil.TweenerImageColor(other, Color.New(0, 0, 1, 1), 10, cb('killDropped'))", go.transform, img, other);
		// After three frames the move must be partway, strictly between 1 and 29 of 30, with its
		// callback not yet fired.
		PlayerLoop.RunFrames(3);
		Assert.InRange(go.transform.localPosition.x, 1f, 29f);
		Assert.Equal(false, lua.DoString("return tw.move == true")[0]);
		PlayerLoop.RunFrames(15);
		Assert.Equal(new object[] { new Vector3(30, 60, 0), new Vector3(2, 2, 2), Color.red, 0.25f }, new object[] { go.transform.localPosition, go.transform.localScale, img.color, img.fillAmount });
		Assert.Equal(new object[] { true, true, true, true }, lua.DoString("return tw.move, tw.scale, tw.color, tw.fill"));

		// The test expects a kill with true to jump to the end and run the callback (fill 0.5,
		// killDone set). A kill with false stops in place, does not call back and does not reach
		// blue.
		Run("CommonUtil.TweenerKill(tw.done, true) CommonUtil.TweenerKill(tw.dropped, false)");
		PlayerLoop.RunFrame();
		Assert.Equal(0.5f, other.fillAmount);
		Assert.NotEqual(Color.blue, other.color);
		Assert.Equal(new object[] { true, true }, lua.DoString("return tw.killDone, tw.killDropped == nil"));
		Object.Destroy(go);
		Object.Destroy(other.gameObject);
	}

	[Fact]
	public void GameObjectEMFindsChildrenListsComponentsAndTints()
	{
		// The hierarchy is root > a (Image) > b (Text), and b is inactive.
		GameObject root = new GameObject("root"), a = new GameObject("a", typeof(RectTransform), typeof(Image)), b = new GameObject("b", typeof(RectTransform), typeof(Text));
		a.transform.SetParent(root.transform);
		b.transform.SetParent(a.transform);
		b.SetActive(false);
		// With true, inactive b's Text is found. With false, 'Transform' yields 2 (root and a)
		// because inactive b is excluded. ExFindChild follows the path 'a/b' but not a bare 'b',
		// while ExFindChildInAll finds b at any depth. An unknown type name returns nil, and
		// imgs[0] uses C# zero-based indexing.
		object[] r = Run(@"local root, tb = ...
			local imgs = GameObjectEM.ExGetComponentsInChild(root, 'Image', true)
			GameObjectEM.ExEnableComponent(imgs[0], false)
			GameObjectEM.ExSetGray(root, 'a', true)
			return GameObjectEM.ExFindChild(root, 'a/b'), GameObjectEM.ExFindChildInAll(root, 'b'), GameObjectEM.ExGetGameObject(tb),
				GameObjectEM.ExGetComponentsInChild(root, UnityEngine.UI.Text.GetClassType(), true)[0], imgs.Length,
				GameObjectEM.ExGetComponentsInChild(root, 'Transform', false).Length,
				GameObjectEM.ExFindChild(root, 'b') == nil and GameObjectEM.ExGetComponentsInChild(root, 'Unknown', true) == nil", root, b.transform);
		Assert.Equal(new object[] { b, b, b, b.GetComponent<Text>(), 1.0, 2.0, true }, r);
		Assert.False(a.GetComponent<Image>().enabled);
		// ExSetGray on 'a' grays both a's Image and the Text of its inactive child b.
		Assert.Equal(Color.gray, a.GetComponent<Image>().color);
		Assert.Equal(Color.gray, b.GetComponent<Text>().color);

		Run("GameObjectEM.ExSetGray(..., false) GameObjectEM.ExApplyColor(GameObjectEM.ExFindChildInAll(..., 'b'), Color.New(0, 1, 0, 1))", root);
		// Passing false restores white on the Image, and ExApplyColor then sets b's Text to green
		// on its own.
		Assert.Equal(Color.white, a.GetComponent<Image>().color);
		Assert.Equal(new Color(0, 1, 0, 1), b.GetComponent<Text>().color);
		Object.Destroy(root);
	}

	[Fact]
	public void EventsFromScriptsReachTheObjectsHandlersWithTheObjectAndData()
	{
		GameObject go = new GameObject("events", typeof(RectTransform), typeof(Image));
		go.GetComponent<Image>().raycastTarget = false;
		var seen = new System.Collections.Generic.List<string>();
		// Each event type gets its own EventTrigger with one entry that records the type name, so
		// seen must match names in enum order.
		foreach (EventTriggerType t in Enum.GetValues(typeof(EventTriggerType)))
		{
			var entry = new EventTrigger.Entry { eventID = t };
			entry.callback.AddListener(d => seen.Add(t.ToString()));
			go.AddComponent<EventTrigger>().triggers.Add(entry);
		}
		// Move takes AxisEventData, which scripts cannot make; every other event goes with pointer data.
		string[] names = Enum.GetNames(typeof(EventTriggerType)).Where(n => n != "Move").ToArray();
		// rec(k) appends k, plus '?' when the sender is not go, or the data is not d for any
		// callback whose key does not start with 'l'. all ANDs every Execute result, and got is
		// sorted so dispatch order does not matter. ExecutePointerClick on a bare object is
		// expected to return false.
		object[] r = Run(@"local go, empty = ...
			local d, all, got = UnityEngine.EventSystems.PointerEventData.New(nil), true, {}
			local function rec(k) return function(g, e) got[#got + 1] = k .. ((g == go and (e == d or k:sub(1, 1) == 'l')) and '' or '?') end end
			UGUIClickHandler.Get(go).onPointerClick = rec('click')
			local p = UGUIPointerHandler.Get(go)
			p.onPointerDown, p.onPointerUp, p.onPointerEnter, p.onPointerExit, p.onDrag, p.onEndDrag = rec('down'), rec('up'), rec('enter'), rec('exit'), rec('drag'), rec('end')
			local h = UGUIDragHandler.Get(go)
			h.onBeginDrag, h.onDrag, h.onEndDrag = rec('hbegin'), rec('hdrag'), rec('hend')
			local l = EventTriggerListener.Get(go)
			l.onClick, l.onDown, l.onUp, l.onEnter, l.onExit, l.onSelect, l.onUpdateSelect = rec('lclick'), rec('ldown'), rec('lup'), rec('lenter'), rec('lexit'), rec('lselect'), rec('lupdate')
			for _, n in ipairs({'" + string.Join("','", names) + @"'}) do
				all = ExecuteEventsEx['Execute' .. n](go, d) and all
			end
			table.sort(got)
			return all, ExecuteEventsEx.ExecutePointerClick(empty, d), table.concat(got, ' ')", go, new GameObject("empty"));
		Assert.Equal(new object[] { true, false, "click down drag end enter exit hbegin hdrag hend lclick ldown lenter lexit lselect lup lupdate up" }, r);
		Assert.Equal(names, seen);
		Assert.True(go.GetComponent<Image>().raycastTarget);
		Object.Destroy(go);
	}

	[Fact]
	public void LuaModulesRunAsComponentsThroughTheirLifecycle()
	{
		// The preload entry lets luaPath resolve the module without a file. joined merges one
		// repeated FixedUpdate pair so the string does not depend on a frame running two fixed
		// steps.
		lua.DoString(@"package.preload['Test.Scripted'] = function()
			local M = {}
			M.__index = M
			function M.create() return setmetatable({ log = {} }, M) end
			local function rec(name) return function(self) self.log[#self.log + 1] = name end end
			for _, n in ipairs({ 'OnEnable', 'Start', 'FixedUpdate', 'Update', 'LateUpdate', 'OnDisable', 'OnDestroy' }) do M[n] = rec(n) end
			function M.Awake(self) rec('Awake')(self) self.awakeGo = self.gameObject end
			function M.joined(self) return (table.concat(self.log, ','):gsub('FixedUpdate,FixedUpdate', 'FixedUpdate')) end
			return M
		end");
		GameObject go = new GameObject("scripted");
		// The object stays inactive while components are added and luaPath is set, so the hooks
		// only run once activation happens with the path already in place.
		go.SetActive(false);
		LuaMonoBehaviour lmb = go.AddComponent<LuaMonoBehaviour>();
		UIMonoBehaviour ui = go.AddComponent<UIMonoBehaviour>();
		lmb.luaPath = ui.luaPath = "Test.Scripted";
		go.SetActive(true);
		PlayerLoop.RunFrame();
		LuaTable inst = lmb.GetLuaTable(), uiInst = ui.GetLuaTable();
		// LuaMonoBehaviour is expected to forward every hook in order, while UIMonoBehaviour only
		// logs Start. Both instances see gameObject and transform, and Awake already sees
		// gameObject.
		Assert.Equal(new object[] { "Awake,OnEnable,Start,FixedUpdate,Update,LateUpdate", "Start", true, go, go.transform, go, go.transform },
			Run("local c, i, u = ... return i:joined(), u:joined(), c:GetLuaTable() == i, i.awakeGo, i.transform, u.gameObject, u.transform", lmb, inst, uiInst));
		Object.Destroy(go);
		PlayerLoop.RunFrame();
		// After destruction the full behaviour ends with OnDisable and then OnDestroy, and the UI
		// one adds only OnDestroy.
		Assert.Equal(new object[] { true, "Start,OnDestroy" }, Run("local i, u = ... return i:joined():find('LateUpdate,OnDisable,OnDestroy$') ~= nil, u:joined()", inst, uiInst));

		// A missing module must not throw. Only its name has to appear in the log across
		// activation and destruction.
		int mark = TestEnv.LogMark();
		GameObject bad = new GameObject("bad");
		bad.SetActive(false);
		bad.AddComponent<UIMonoBehaviour>().luaPath = "Test.NoSuchModule";
		bad.SetActive(true);
		PlayerLoop.RunFrame();
		Object.Destroy(bad);
		PlayerLoop.RunFrame();
		Assert.Contains("Test.NoSuchModule", TestEnv.LogSince(mark));
	}

	[Fact]
	public void TimersFireOnTimeEachFrame()
	{
		// once fires a single time at 0.2 s with an argument, and the rep timer fires three times
		// at 0.1 s. After 7 frames the counts are 1 and 2. After 27 frames all repeats are done
		// and TimerCount is back to before, so finished timers leave the manager.
		int once = 0, thrice = 0;
		object arg = null;
		TimerManger tm = TimerManger.Instance;
		int before = tm.TimerCount();
		tm.AddTimer(0.2f, 1, p => { once++; arg = p[0]; }, new object[] { "arg" });
		Timer rep = tm.AddTimer(0.1f, 3, p => thrice++);
		PlayerLoop.RunFrames(2);
		Assert.Equal(0, once + thrice);
		PlayerLoop.RunFrames(5);
		Assert.Equal(new[] { 1, 2 }, new[] { once, thrice });
		PlayerLoop.RunFrames(20);
		Assert.Equal(new object[] { 1, 3, "arg", before }, new object[] { once, thrice, arg, tm.TimerCount() });
		// Adding the same Timer object a second time must log the duplicate warning. After
		// RemoveTimer it never fires again, so thrice stays at 3.
		tm.AddTimer(rep);
		int mark = TestEnv.LogMark();
		tm.AddTimer(rep);
		Assert.Contains("Timer有重复", TestEnv.LogSince(mark));
		tm.RemoveTimer(rep);
		PlayerLoop.RunFrames(5);
		Assert.Equal(3, thrice);
		// A callback that removes another timer leaves the others to fire once in that pass.
		Timer gone = tm.AddTimer(100f, 1, p => { });
		int fired = 0;
		// Update is called directly with an explicit delta. The zero-interval timer fires once and
		// removes gone during that pass, leaving a count of before + 1 for itself with one repeat
		// left.
		tm.AddTimer(0f, 2, p => { fired++; tm.RemoveTimer(gone); });
		tm.Update(0.01f);
		Assert.Equal(new[] { 1, before + 1 }, new[] { fired, tm.TimerCount() });
		tm.Update(0.01f);
	}

	[Fact]
	public void LogsReachTheConsoleTheFileAndTheScreen()
	{
		// outputPath is a private static field read by reflection, and its directory is created
		// before file output is switched on.
		string file = (string)typeof(OutputDebugger).GetField("outputPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		GameObject go = new GameObject("logs");
		go.AddComponent<PrintLog>();
		AiShowLog ai = go.AddComponent<AiShowLog>();
		int mark = TestEnv.LogMark();
		// Messages format their {0} placeholders and carry level tags [I], [W] and [E]. AiShowLog
		// output is expected to be dropped while SHOW_AI_LOG is off, and only text logged between
		// SetOpen(true) and SetOpen(false) must reach the file.
		Run(@"Debugger.Log('info {0}', 5) Debugger.LogWarning('warn') Debugger.LogError('err {0}{1}', 'a', 'b')
			AiShowLog.Log('ai hidden') OutputDebugger.SetOpen(true) Debugger.Info('to file')
			OutputDebugger.SetOpen(false) Debugger.Log('console only') PrintLog.appendText('on screen')");
		// Once the flag is on and a frame has run, AiShowLog.Log appears as "][I]ai 7".
		ai.SHOW_AI_LOG = true;
		PlayerLoop.RunFrame();
		Run("AiShowLog.Log('ai {0}', 7)");
		string log = TestEnv.LogSince(mark), text = File.ReadAllText(file);
		foreach (string line in new[] { "Log: [", "][I]info 5", "Warning: [", "][W]warn", "Error: [", "][E]err ab", "][I]ai 7" })
			Assert.Contains(line, log);
		Assert.DoesNotContain("ai hidden", log);
		Assert.Contains("][I]to file", text);
		Assert.DoesNotContain("console only", text);
		// PrintLog text must be drawn during the frame with a trailing newline.
		Assert.Contains(GUI.Drawn, d => d.Contains("on screen\n"));
		ai.SHOW_AI_LOG = false;
		// Toggling active and running a frame drives the disable and enable path with the flag
		// off. Nothing is asserted about it.
		go.SetActive(false);
		go.SetActive(true);
		PlayerLoop.RunFrame();
		Object.Destroy(go);
	}

	[Fact]
	public void FilesAndDirectoriesFromLua()
	{
		// WriteAllBytes takes a Lua table of byte values. lines[1] is the second line because the
		// returned C# array is zero-based. The directory is deleted recursively, so both Exists
		// checks afterwards must be false.
		object[] r = Run(@"local dir = ... .. '/util-files'
			DirectoryUtil.CreateDirectory(dir .. '/sub')
			FileUtil.WriteAllText(dir .. '/a.txt', 'one\ntwo')
			FileUtil.WriteAllBytes(dir .. '/b.bin', { 104, 105 })
			local lines = FileUtil.ReadAllLines(dir .. '/a.txt')
			local r = { DirectoryUtil.Exists(dir .. '/sub'), FileUtil.Exists(dir .. '/a.txt'), lines.Length, lines[1], FileUtil.ReadAllText(dir .. '/b.bin') }
			DirectoryUtil.Delete(dir, true)
			return r[1], r[2], r[3], r[4], r[5], DirectoryUtil.Exists(dir), FileUtil.Exists(dir .. '/a.txt')", TestEnv.WorkDir);
		Assert.Equal(new object[] { true, true, 2.0, "two", "hi", false, false }, r);
	}

	[Fact]
	public void ByteBufferRoundTripsEachTypeAndTheVariableSize()
	{
		ByteBuffer w = new ByteBuffer();
		// Each pair of aliases (WriteByte/WriteUnit8, WriteShort/WriteInt16,
		// WriteUshort/WriteUint16) is read back by the same Read method.
		w.WriteByte(200); w.WriteUnit8(7); w.WriteShort(-2); w.WriteInt16(-3); w.WriteUshort(65000); w.WriteUint16(9);
		w.WriteInt(-70000); w.WriteUint(4000000000); w.WriteLong(-1L << 40); w.WriteUlong(ulong.MaxValue);
		w.WriteFloat(1.5f); w.WriteDouble(-2.25); w.WriteString("héllo");
		// The values span several magnitudes, and each must round-trip exactly through WriteVchar
		// and ReadVchar.
		foreach (uint v in new uint[] { 0, 1, 255, 256, 0xFFFFFF }) w.WriteVchar(v);
		// The placeholder int is patched to 3 in place and becomes the length that ReadBytes
		// consumes before the three raw bytes. LeftSize 0 confirms nothing else was written.
		w.WriteInt(0); w.ReplaceInt32((int)w.GetLength() - 4, 3); w.WriteBytes(new byte[] { 1, 2, 3 });
		ByteBuffer r = new ByteBuffer(w.ToBytes());
		Assert.Equal(new object[] { (byte)200, (byte)7, (short)-2, (short)-3, (ushort)65000, (ushort)9, -70000, 4000000000u, -1L << 40, ulong.MaxValue, 1.5f, -2.25, "héllo" },
			new object[] { r.ReadByte(), r.ReadByte(), r.ReadShort(), r.ReadShort(), r.ReadUshort(), r.ReadUshort(), r.ReadInt(), r.ReadUint(), r.ReadLong(), r.ReadUlong(), r.ReadFloat(), r.ReadDouble(), r.ReadString() });
		Assert.Equal(new uint[] { 0, 1, 255, 256, 0xFFFFFF }, new[] { r.ReadVchar(), r.ReadVchar(), r.ReadVchar(), r.ReadVchar(), r.ReadVchar() });
		Assert.Equal(new byte[] { 1, 2, 3 }, r.ReadBytes());
		Assert.Equal(0, r.LeftSize());
		// Consuming past the end throws EndOfStreamException.
		Assert.Throws<EndOfStreamException>(() => r.Consume(1));
	}

	[Fact]
	public void ConfigParserReadsASampleAndMultiKeyDictionaryNests()
	{
		// The samples become an array of {"key": v} objects, which Parse maps to fields by
		// position.
		JsonData json = JsonMapper.ToObject("[" + string.Join(",", "false 0.8 0.25 1.5 2 -0.5 3.75 2 11".Split(' ').Select(v => "{\"key\":\"" + v + "\"}")) + "]");
		System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
		// Under de-DE the comma is the decimal separator, yet "0.8" must still parse as 0.8f. The
		// culture is restored before the asserts run.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		Config c = new ConfigParser().Parse(Enumerable.Range(0, json.Count).Select(i => json[i]).ToArray());
		System.Globalization.CultureInfo.CurrentCulture = culture;
		Assert.Equal(new object[] { false, 0.8f, 0.25f, 1.5f, 2f, -0.5f, 3.75f, 2, 11 }, new object[] { c.__isOpenTouchAreaSlider, c.__fMusic, c.__fSound,
			c.__fNormalAttackRocker1, c.__fClickAttackRocker1, c.__fNormalAttackRocker2, c.__fClickAttackRocker2, c.__languageLevel, c.__exploreLevel });
		var mk = new MultiKeyDictionary<string, int, string>();
		// Indexing an absent outer key creates its inner dictionary, so assigning through it
		// works. ContainsKey is false for either a missing outer key or a missing inner key.
		mk["a"][1] = "x";
		Assert.Equal(new object[] { true, false, false, "x" }, new object[] { mk.ContainsKey("a", 1), mk.ContainsKey("a", 2), mk.ContainsKey("b", 1), mk["a"][1] });
	}

	[Fact]
	public void BridgeWrapsHandCSharpValuesBackToScripts()
	{
		// List indexing and fontNames[1] are zero-based, which gives "a" and "Serif". The string
		// enumerator yields character codes. Formatting with the de-DE culture gives "1,5", and
		// enum values come back as numbers. The NetworkMessage's LuaTable payload passes back
		// unchanged.
		object[] r = Run(@"local msg, de = ...
			local l = List_string.New()
			l:Add('b') l:Add('a') l:Add('c')
			local s, it = '', l:GetEnumerator()
			while it:MoveNext() do s = s .. it.Current end
			local codes, ch = {}, System.String.GetEnumerator('hi')
			while ch:MoveNext() do codes[#codes + 1] = ch.Current end
			local f = UnityEngine.Font.CreateDynamicFontFromOSFont({ 'Sans', 'Serif' }, 20)
			return s, l.Count, l:get_Item(1), l:Find(function(x) return x > 'b' end), l:IndexOf('c'), table.concat(codes, ','),
				System.String.Substring('hello', 1, 3), System.String.Replace('a-b', '-', '+'), System.String.Format('{0}/{1}', 'x', 2),
				System.String.Format(de, '{0}/{1}', 1.5, 'x'), f.fontSize, f.fontNames[1], f:HasCharacter(65), System.IO.SearchOption.AllDirectories, System.IO.SearchOption.IntToEnum(0),
				msg.Message.hp, msg.Name", new NetworkMessage("login", (LuaTable)lua.DoString("return { hp = 9 }")[0], 0), new System.Globalization.CultureInfo("de-DE"));
		Assert.Equal(new object[] { "bac", 3.0, "a", "c", 2.0, "104,105", "ell", "a+b", "x/2", "1,5/x", 20.0, "Serif", true, 1.0, 0.0, 9.0, "login" }, r);
	}

	[Fact]
	public void SmallUtilitiesAnswerScripts()
	{
		// The 2e6-iteration loop makes the millisecond difference measurable. GetLength must count
		// 'héllo' as 5 characters, not 6 UTF-8 bytes.
		object[] r = Run(@"local h = StringHolder.New()
			h.content = { 'x', 'y' }
			local t0 = DateTimeUtil.now_millisecond()
			local n = 0 for i = 1, 2e6 do n = n + i end
			return StringUtil.GetLength('héllo'), DateTimeUtil.now_millisecond() - t0, h.content.Length, h.content[1],
				AppConst.AppName, AppConst.ExtName, AppConst.GetMainABManifestName(), AppConst.UseHotUpdate");
		Assert.Equal(5.0, r[0]);
		Assert.InRange((double)r[1], 0.001, 5000);
		Assert.Equal(new object[] { 2.0, "y", "ddsms", ".assetbundle", "android", false }, r.Skip(2));
		// Converting local now must land within 2 seconds of UTC Unix seconds.
		Assert.InRange((long)TimeSpanUtils.ConvertDateTimeToUInt(DateTime.Now) - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -2, 2);
	}
}
