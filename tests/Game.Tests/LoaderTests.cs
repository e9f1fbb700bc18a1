/*
 * Exercises the game's loading paths from Lua and C#. These cover WWWLoader over file and HTTP
 * URLs, ResourceManager reading a bundle found only in the hot-update folder, LevelLoader scene
 * changes, Util's search-path rules, ResManager's suffix retries, and the WebLoader start-up flow.
 * Dir writes fixture files under TestEnv.WorkDir, LoginServer serves queued HTTP answers, and Res
 * runs Lua and polls until a condition holds. Tests that change shared state, such as the scene,
 * the search paths or the file prefix, restore it at their end or in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LoaderTests
{
	/// <summary>
	/// Kept so the level test can check that this object survives a scene load.
	/// </summary>
	readonly GameObject root = TestEnv.Boot();

	// A folder under WorkDir with these files, each holding "<folder>:<file>".
	static string Dir(string name, params string[] files)
	{
		string d = Path.Combine(TestEnv.WorkDir, name);
		foreach (string f in files)
		{
			// Creates any missing folders first, since names such as "Lua/Test/Mod.lua" need
			// nested folders.
			Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(d, f)));
			File.WriteAllText(Path.Combine(d, f), name + ":" + f);
		}
		return d;
	}

	[Fact]
	public void WWWLoaderCallsBackWithTheFetchAndSavesDownloadsFirst()
	{
		// The save path's folder does not exist yet, so LoadAndSave must create it before writing.
		string d = Dir("www", "src.txt"), save = d + "/saved/data.bin";
		using (LoginServer web = new LoginServer())
		{
			web.Answer("/data.bin", 200, new byte[] { 1, 2, 3 });
			Res.Do("wl = {} WWWLoader.LoadAsync('file://" + d + "/src.txt', function(w) wl.file = w end) "
				+ "WWWLoader.LoadAndSave('" + web.Url + "/data.bin', '" + save + "', function(w) wl.saved = w end) "
				+ "WWWLoader.LoadAndSave('" + web.Url + "/none', '" + d + "/lost.bin', function(w) wl.lost = w end)");
			// Waits up to 3000 ms for all three callbacks. The 404 still calls back, with its
			// error set, and saves no file.
			Assert.True(Res.Until(() => (bool)Res.Lua1("return wl.file ~= nil and wl.saved ~= nil and wl.lost ~= nil"), 3000));
		}
		Assert.Equal("www:src.txt", ((WWW)Res.Lua1("return wl.file")).text);
		Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(save));
		Assert.StartsWith("404", ((WWW)Res.Lua1("return wl.lost")).error);
		Assert.False(File.Exists(d + "/lost.bin"));
	}

	[Fact]
	public void LuaReadsTheTextOfADownloadAndTheErrorOfA404()
	{
		string d = Dir("www-lua", "src.txt");
		using (LoginServer web = new LoginServer())
		{
			Res.Do("wr = {} WWWLoader.LoadAsync('file://" + d + "/src.txt', function(w) wr.file = { w.text, w.bytes.Length, w.error == nil } end) "
				+ "WWWLoader.LoadAsync('" + web.Url + "/none', function(w) wr.lost = w.error end)");
			Assert.True(Res.Until(() => (bool)Res.Lua1("return wr.file ~= nil and wr.lost ~= nil"), 3000));
		}
		// 15 is the byte length of "www-lua:src.txt". Lua numbers come back as doubles.
		Assert.Equal(new object[] { "www-lua:src.txt", 15.0, true, "404 Not Found" }, Res.Do("return wr.file[1], wr.file[2], wr.file[3], wr.lost"));
	}

	[Fact]
	public void LoadAssetGoReadsABundleThatSitsOnlyInTheHotUpdateFolder()
	{
		// On Linux Util.HotUpdatePath is the relative name "c:\ddsms\Assets\", so its files sit in the working folder.
		string[] files = { Util.HotUpdatePath + "android", Util.HotUpdatePath + "hotkit.assetbundle" };
		// The manifest names hotkit.assetbundle, and the bundle holds hero.prefab.
		Res.Zip(Path.Combine(TestEnv.WorkDir, files[0]), "AssetBundleManifest=hotkit.assetbundle:\n");
		Res.Zip(Path.Combine(TestEnv.WorkDir, files[1]), "hero.prefab");
		try
		{
			// Unloading first ensures no bundle left by another test answers the request. "or
			// false" makes a failed load visible as false instead of nil.
			Res.Do("ResourceManager.UnloadAllLoadedAB() hot = nil ResourceManager.instance:LoadAssetGo('hero', function(go) hot = go or false end, 'hotkit')");
			Assert.True(Res.Until(() => (bool)Res.Lua1("return hot ~= nil")));
			Assert.Equal("hero", Assert.IsType<GameObject>(Res.Lua1("return hot")).name);
		}
		finally
		{
			Res.Do("ResourceManager.UnloadAllLoadedAB()");
			// The files go in the working folder, outside WorkDir, so they are deleted here by
			// hand.
			Array.ForEach(files, File.Delete);
		}
	}

	[Fact]
	public void LevelLoaderLoadsTheSceneThenCallsBackAndUnloadsIt()
	{
		// Created in the current scene, so the load must destroy it while the booted root
		// survives.
		GameObject prop = new GameObject("prop");
		Res.Do("lv = false LevelLoader.LoadLevelAsync('Arena', function() lv = true end)");
		// The callback does not run inside LoadLevelAsync; it runs only on a later frame.
		Assert.Equal(false, Res.Lua1("return lv"));
		Assert.True(Res.Until(() => (bool)Res.Lua1("return lv")));
		Scene arena = SceneManager.GetActiveScene();
		Assert.Equal("Arena", arena.name);
		Assert.True(prop == null && root != null);

		Res.Do("LevelLoader.UnloadScene('Arena')");
		Assert.False(arena.isLoaded);
		// Puts the Main scene back for the tests that follow.
		SceneManager.LoadScene("Main");
		PlayerLoop.RunFrame();
	}

	[Fact]
	public void UtilSearchPathRules()
	{
		string a = Dir("util-a", "x.txt", "Lua/Test/Mod.lua", "Lua/cfg/items.json", "sub/inner/y.txt"), b = Dir("util-b", "x.txt");
		// a is added twice, and b with a trailing slash, to test duplicates and slash handling.
		object[] r = Res.Do("Util.AddSearchPath('" + a + "') Util.AddSearchPath('" + a + "') Util.AddSearchPath('" + b + "/') "
			+ "local r = { Util.SearchPath('x.txt'), Util.LuaPath('Test.Mod'), Util.LuaPath('Test/Mod.lua'), Util.JsonPath('cfg.items.json'), "
			+ "Util.AssetsPath('x.txt'), Util.AssetsPath('none.txt'), Util.GetFileTrueName('a/b/icon.v2.png'), Util.DataPath, Util.HotUpdatePath } "
			+ "Util.RemoveSearchPath('" + a + "/') r[#r + 1] = Util.SearchPath('x.txt') "
			+ "Util.RemoveSearchPath('" + b + "/') r[#r + 1] = Util.SearchPath('x.txt') "
			+ "Util.AddSearchPath('" + a + "') Util.resetSearchPath() r[#r + 1] = Util.SearchPath('x.txt') return table.unpack(r)");
		// A dotted module name maps to a path under Lua. A missing asset falls back to dataPath
		// joined with a backslash. GetFileTrueName drops the folder and everything from the first
		// dot. Removing a, then b, leaves the bare name, and resetSearchPath drops the re-added a.
		Assert.Equal(new object[] { a + "/x.txt", a + "/Lua/Test/Mod.lua", a + "/Lua/Test/Mod.lua", a + "/Lua/cfg/items.json",
			a + "/x.txt", Application.dataPath + "\\none.txt", "icon", "c:\\ddsms\\", "c:\\ddsms\\Assets\\", b + "/x.txt", "x.txt", "x.txt" }, r);

		List<string> dirs = (List<string>)Res.Lua1("return Util.Recursive('" + a + "')");
		// Every subfolder comes back with slashes on both sides. They are sorted ordinally here,
		// since the listing order is not fixed.
		Assert.Equal(new[] { "/Lua/", "/Lua/Test/", "/Lua/cfg/", "/sub/", "/sub/inner/" }, dirs.Select(d => d.Substring(a.Length)).OrderBy(d => d, StringComparer.Ordinal));
		// After 20000 tables are released, ClearMemory must cut Lua's memory count by over 100 KB.
		Assert.Equal(true, Res.Lua1("junk = {} for i = 1, 20000 do junk[i] = {} end junk = nil "
			+ "local before = collectgarbage('count') Util.ClearMemory() return collectgarbage('count') < before - 100"));
	}

	[Fact]
	public void ResManagerTriesEachSuffixAndCallsBackInOrderWithTheFetch()
	{
		string d = Dir("resmgr", "cfg.json");
		File.WriteAllBytes(d + "/pic.png", Res.Png(8, 8));
		Util.AddSearchPath(d);
		int mark = TestEnv.LogMark();
		List<LoadedResult> got = new List<LoadedResult>();
		// pic.jpg does not exist, so the second suffix, .png, is tried and found.
		ResManager.Inst.Load(typeof(Texture2D), got.Add, "pic", "ui", ".jpg||.png");
		ResManager.Inst.Load(typeof(TextAsset), got.Add, "cfg.json", "", ".json");
		ResManager.Inst.Load(typeof(TextAsset), got.Add, "gone", "", ".txt");
		// Update is pumped up to 10 times, until all three callbacks have arrived.
		for (int i = 0; i < 10 && got.Count < 3; i++) ResManager.Inst.Update();
		Util.RemoveSearchPath(d + "/");

		// Callbacks come in request order, and the missing file still ends with is_over, a null
		// www and a log line.
		Assert.Equal(new[] { "is_over", "is_over", "is_over" }, got.Select(g => g.event_name));
		Assert.Equal(8, got[0].www.texture.width);
		Assert.Equal("resmgr:cfg.json", got[1].www.text);
		Assert.Null(got[2].www);
		Assert.Contains("can't find assetName:gone.txt", TestEnv.LogSince(mark));
	}

	/// <summary>
	/// Creates a named child under parent and returns the component added to it.
	/// </summary>
	static T Part<T>(Component parent, string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		return go.AddComponent<T>();
	}

	[Fact]
	public void WebLoaderFetchesScriptsAndFileVersionsWithAlertAndProgress()
	{
		// The web player's root: WebLoader with its alert panel and loading bar.
		GameObject web = new GameObject("WebLoader");
		// Kept inactive while the alert and loading-bar fields are wired up.
		web.SetActive(false);
		WebLoader loader = web.AddComponent<WebLoader>();
		AlertPanel alert = loader.alertPanel = Part<AlertPanel>(loader, "Alert");
		alert.btnOk = Part<Button>(alert, "Ok");
		alert.btnSure = Part<Button>(alert, "Sure");
		alert.btnCancel = Part<Button>(alert, "Cancel");
		alert.descTxt = Part<Text>(alert, "Desc");
		GameLoading bar = loader.gameLoading = Part<GameLoading>(loader, "Loading");
		bar.barImg = Part<Image>(bar, "Bar");
		bar.barTxt = Part<Text>(bar, "Percent");
		try
		{
			using (LoginServer server = new LoginServer())
			{
				server.Answer("/web/sourcelc", 200, Res.Zip(null, "readme.txt=no scripts"));
				web.SetActive(true);
				PlayerLoop.RunFrame();
				// The page answers: script bundle url, its name, prefix, version list name.
				web.SendMessage("WebRequestSuccess", server.Url + "/web/#sourcelc#" + server.Url + "/web/#fileVer");
				Assert.True(Res.Until(() => alert.descTxt.text != "", 3000));
				// fileVer.txt has no answer queued yet, so its 404 shows in the alert text.
				Assert.Equal("加载失败404 Not Found", alert.descTxt.text);

				// The answer is queued before Sure is clicked, so the retry gets it. The malformed
				// line is skipped.
				server.Answer("/web/fileVer.txt", 200, "UI/Login|7\nbad line\nlua/main|3\n");
				ExecuteEvents.Execute(alert.btnSure.gameObject, new PointerEventData(null), ExecuteEvents.pointerClickHandler);
				Assert.True(Res.Until(() => ManagerFactory.Instance.GetFilesVerDic() != null, 3000));
			}
			Dictionary<string, string> vers = ManagerFactory.Instance.GetFilesVerDic();
			Assert.Equal(2, vers.Count);
			// Keys are lowercased, and each value is the key joined to its version with an
			// underscore.
			Assert.Equal(new[] { "ui/login_7", "lua/main_3" }, new[] { vers["ui/login"], vers["lua/main"] });
			Assert.Null(ManagerFactory.Instance.GetLuaFile("readme.txt"));
			Assert.Equal("100%", bar.barTxt.text);
			Assert.Equal(1f, bar.barImg.fillAmount);
			// On success the alert is moved off-screen, and the next frame loads StartUp.
			Assert.Equal(10000f, alert.transform.localPosition.x);
			PlayerLoop.RunFrame();
			Assert.Equal("StartUp", SceneManager.GetActiveScene().name);
		}
		finally
		{
			// Clears the prefix the page message set, then returns to Main.
			ManagerFactory.Instance.InitPrefix("");
			UnityEngine.Object.Destroy(web);
			SceneManager.LoadScene("Main");
			PlayerLoop.RunFrame();
		}
	}
}
