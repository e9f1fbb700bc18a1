/*
 * Helpers and tests for the ResourceManager as driven from Lua, loading assets out of zip bundles.
 * Res writes bundles as zip files, runs Lua chunks and pumps the player loop until a condition
 * holds or the frame limit passes. The ResourceManagerTests constructor writes a manifest and
 * bundles to a hot-update folder and the app content path, adds the folder as a search path,
 * unloads every bundle and defines the Lua helpers rec and loaded. Tests start loads from Lua,
 * pump frames until callbacks fill the global table res, then check the results and which bundles
 * remain loaded. Dispose unloads everything and drops the search path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using NorneLix;
using UnityEngine;
using Xunit;

/// <summary>Bundles in the stand-in format and a frame pump.</summary>
static class Res
{
	public static object[] Do(string chunk) { return Lua.Inst.DoString(chunk); }

	/// <summary>
	/// Yields null both when DoString fails (null) and when the chunk returns nothing.
	/// </summary>
	public static object Lua1(string chunk) { object[] r = Do(chunk); return r == null || r.Length == 0 ? null : r[0]; }

	/// <summary>
	/// Runs at most frames frames, sleeping 1 ms after each, and stops early once done is true; the
	/// closing call reports success, so a timeout returns false.
	/// </summary>
	public static bool Until(Func<bool> done, int frames = 3000)
	{
		for (int i = 0; i < frames && !done(); i++) { PlayerLoop.RunFrame(); Thread.Sleep(1); }
		return done();
	}

	// The PNG header of a w x h image (all the stand-in reads).
	public static byte[] Png(int w, int h)
	{
		// Following the PNG layout, width and height are big-endian four-byte fields ending at
		// bytes 19 and 23; only their low bytes are written, so sizes above 255 are truncated by
		// the cast.
		byte[] b = new byte[33];
		new byte[] { 0x89, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82 }.CopyTo(b, 0);
		b[19] = (byte)w; b[23] = (byte)h;
		return b;
	}

	// A bundle: each entry is "name" (.png gets a 4x4 header) or "name=text".
	public static byte[] Zip(string path, params string[] entries)
	{
		// The archive is opened with leaveOpen true so the stream is still usable for ToArray
		// after the archive is disposed and its entries flushed.
		MemoryStream ms = new MemoryStream();
		// Split on '=' gives the name then the text; a bare name yields one part, so its content
		// is the name itself unless it ends in .png, and text containing '=' keeps only the part
		// after the last '='.
		using (ZipArchive z = new ZipArchive(ms, ZipArchiveMode.Create, true))
			foreach (string[] kv in Array.ConvertAll(entries, e => e.Split('=')))
				using (Stream s = z.CreateEntry(kv[0]).Open())
					s.Write(kv[0].EndsWith(".png") ? Png(4, 4) : Encoding.UTF8.GetBytes(kv[kv.Length - 1]));
		// A null path returns the bytes without writing a file.
		if (path != null) { Directory.CreateDirectory(Path.GetDirectoryName(path)); File.WriteAllBytes(path, ms.ToArray()); }
		return ms.ToArray();
	}
}

public class ResourceManagerTests : IDisposable
{
	readonly string hot = Path.Combine(TestEnv.WorkDir, "res-hot");

	public ResourceManagerTests()
	{
		TestEnv.Boot();
		// The hot-update folder (a search path) holds the manifest and most bundles; the dependency
		// "common" sits in the app content path (Application.dataPath on this desktop platform).
		Application.dataPath = Path.Combine(TestEnv.WorkDir, "res-app");
		// The manifest bundle "android" holds one "bundle: dependencies" line per bundle; kit and
		// villain both depend on common, and broken depends on missing, which no call writes.
		Res.Zip(Path.Combine(hot, "android"), "AssetBundleManifest=kit.assetbundle: common.assetbundle\nvillain.assetbundle: common.assetbundle\n"
			+ "broken.assetbundle: missing.assetbundle\ncommon.assetbundle:\narena.assetbundle:\n");
		// kit holds one entry for each loader the first test calls, plus notes.txt with text
		// content.
		Res.Zip(Path.Combine(hot, "kit.assetbundle"), "assets/hero.prefab", "icon.png", "skin.tga", "badge.png", "bgm.mp3", "walk.anim",
			"room.asset", "ctrl.controller", "ctrlo.overrideController", "notes.txt=hello", "title.ttf", "wall.mat", "spare.txt");
		Res.Zip(Path.Combine(Application.dataPath, "common.assetbundle"), "common.mat");
		// villain, broken and arena each get a bundle named after their single asset.
		foreach (string b in new[] { "villain.prefab", "broken.prefab", "arena.unity" })
			Res.Zip(Path.Combine(hot, Path.GetFileNameWithoutExtension(b) + ".assetbundle"), b);
		// rec(k) returns a callback that stores its argument under k, or false for nil, so "called
		// with nothing" differs from "not called yet"; loaded(ab) checks a bundle without its
		// dependencies.
		Do("Util.AddSearchPath('" + hot + "') ResourceManager.UnloadAllLoadedAB() res = {} rm = ResourceManager.instance "
			+ "function rec(k) return function(x) res[k] = x or false end end "
			+ "function loaded(ab) return ResourceManager.GetLoadedAssetBundleIgnoreDenpendence(ab .. '.assetbundle', nil) ~= nil end");
	}

	public void Dispose()
	{
		// Unloads every bundle so the next constructor begins with none loaded, then removes the
		// search path and switches the environment to assets.
		Do("ResourceManager.UnloadAllLoadedAB() Util.RemoveSearchPath('" + hot + "/')");
		TestEnv.UseAssets();
	}

	static object[] Do(string chunk) { return Res.Do(chunk); }

	/// <summary>
	/// Reads one entry of the Lua table res as a C# object.
	/// </summary>
	static object Got(string key) { return Res.Lua1("return res['" + key + "']"); }

	// (DoString fails on a nil result, so presence is asked as a boolean.)
	static bool Has(params string[] keys) { return (bool)Res.Lua1("return " + string.Join(" and ", Array.ConvertAll(keys, k => "res['" + k + "'] ~= nil"))); }

	[Fact]
	public void EachLoaderCallsBackWithItsAssetOnceTheDependencyIsIn()
	{
		// Loader, asset, asset type.
		string[][] want = Array.ConvertAll(new[] { "Go hero GameObject", "Png icon Texture2D", "Tga skin Texture2D", "Sprite badge Sprite",
			"AudioClip bgm AudioClip", "AnimationClip walk AnimationClip", "LightMap room LightMapAsset", "StringHolder room StringHolder",
			"AniCtrl ctrl RuntimeAnimatorController", "AniOverrideCtrl ctrlo AnimatorOverrideController", "TextAs notes TextAsset",
			"Font title Font", "Material wall Material" }, w => w.Split(' '));
		// The method name is built from the loader, e.g. "Go" gives rm:LoadAssetGo('hero',
		// rec('Go'), 'kit'), so each result is stored under its loader's name.
		foreach (string[] w in want)
			Do("rm:LoadAsset" + w[0] + "('" + w[1] + "', rec('" + w[0] + "'), 'kit')");
		// The scene loader takes no bundle name, and its callback receives the bundle's file name
		// rather than an asset.
		Do("rm:LoadAssetScene('arena', rec('Scene'))");

		// Waits until every loader key and Scene are present in res.
		Assert.True(Res.Until(() => Has(Array.ConvertAll(want, w => w[0])) && Has("Scene")));
		foreach (string[] w in want)
			Assert.Equal(w[1] + " " + w[2], ((UnityEngine.Object)Got(w[0])).name + " " + Got(w[0]).GetType().Name);
		// The texture's width comes from the 4x4 header Zip writes for .png entries.
		Assert.Equal(4, ((Texture2D)Got("Png")).width);
		Assert.Equal("hello", ((TextAsset)Got("TextAs")).text);
		Assert.Equal("arena.assetbundle", Got("Scene"));
		// common was never asked for directly; it is loaded as kit's dependency.
		Assert.Equal(true, Res.Lua1("return loaded('common')"));
	}

	[Fact]
	public void LoadedAssetsAndBundlesAnswerAtOnce()
	{
		Do("rm:LoadAssetGo('hero', rec('go'), 'kit')");
		Assert.True(Res.Until(() => Has("go")));

		// A second request for a loaded asset returns the same object; an asset absent from kit
		// reads as nil, and villain, never requested, is not loaded.
		object[] r = Do("rm:LoadAssetGo('hero', rec('again'), 'kit') return res.again == res.go, "
			+ "rm:GetLoadedAssetGO('hero', 'kit') == res.go, rm:GetLoadedAssetPng('icon', 'kit').name, rm:GetLoadedAssetSprite('ghost', 'kit') == nil, "
			+ "ResourceManager.GetLoadedAssetBundle('kit.assetbundle', nil) ~= nil, loaded('villain')");
		Assert.Equal(new object[] { true, true, "icon", true, true, false }, r);
		// A bundle's load request is the asked asset's, whichever was asked before.
		AssetBundleInfo kit = ResourceManager.GetLoadedAssetBundle("kit.assetbundle", out string error);
		Assert.Equal("icon notes", kit.getLoadRequest("icon").asset.name + " " + kit.getLoadRequest("notes").asset.name);
	}

	[Fact]
	public void MissingAssetsASecondTypeOfANameAndAFailedDependencyStillCallBack()
	{
		// ghost is not in kit, so its callback gets false; broken's dependency is absent, yet its
		// own asset is still delivered.
		Do("rm:LoadAssetGo('ghost', rec('g1'), 'kit') rm:LoadAssetGo('broken', rec('b'), 'broken')");
		Assert.True(Res.Until(() => Has("g1", "b")));
		// A name that failed once fails again, and icon is loaded as a Texture2D before the Sprite
		// request below.
		Do("rm:LoadAssetGo('ghost', rec('g2'), 'kit') rm:LoadAssetPng('icon', rec('png'), 'kit')");
		Assert.True(Res.Until(() => Has("g2", "png")));
		// The same name asked as a Sprite after a Texture2D gives a Sprite object named icon.
		Do("rm:LoadAssetSprite('icon', rec('sprite'), 'kit')");
		Assert.True(Res.Until(() => Has("sprite")));

		// The never-written dependency missing does not show as loaded.
		Assert.Equal(new object[] { false, false, false }, new[] { Got("g1"), Got("g2"), Res.Lua1("return loaded('missing')") });
		Assert.Equal("broken", ((GameObject)Got("b")).name);
		Assert.IsType<Texture2D>(Got("png"));
		Assert.Equal("icon", Assert.IsType<Sprite>(Got("sprite")).name);
	}

	[Fact]
	public void UnloadReleasesBundlesByReferenceCount()
	{
		// kit and villain both depend on common, so both bundles hold it.
		Do("rm:LoadAssetGo('hero', rec('a'), 'kit') rm:LoadAssetGo('villain', rec('b'), 'villain')");
		Assert.True(Res.Until(() => Has("a", "b")));

		// Releasing a dependency's loaded assets unloads its bundle data but keeps it registered.
		Assert.Equal(false, Res.Lua1("return rm:checkResoureCanUnload('common')"));
		Do("rm:unloadAssetDependences('kit')");
		Assert.Equal(true, Res.Lua1("return rm:checkResoureCanUnload('common')"));

		Do("rm:UnloadAsset('kit')");
		// Unloading kit leaves common loaded because villain still depends on it.
		Assert.Equal(new object[] { false, true, true }, Do("return loaded('kit'), loaded('common'), loaded('villain')"));
		// The name is given as 'Villain'; the assertions expect villain unloaded and common, now
		// without users, unloaded with it.
		Do("ResourceManager.UnloadAssetBundle('Villain')");
		Assert.Equal(new object[] { false, false }, Do("return loaded('villain'), loaded('common')"));
	}

	[Fact]
	public void StoppedLoadsNeverCallBackAndUnloadAllStartsAfresh()
	{
		Do("rm:LoadAssetGo('villain', rec('v'), 'villain')");
		Assert.True(Res.Until(() => Has("v")));
		// LoadAssetGo returns a handle for StopLoading; the bundle still finishes loading, as the
		// next wait shows, but rec('stopped') is never called.
		Do("co = rm:LoadAssetGo('hero', rec('stopped'), 'kit') rm:StopLoading(co)");
		Assert.True(Res.Until(() => (bool)Res.Lua1("return loaded('kit')")));
		Do("rm:LoadAssetScene('arena', rec('all')) ResourceManager.StopAllLoading()");
		// A condition that is never true simply runs 20 frames before the checks.
		Res.Until(() => false, 20);
		// StopAllLoading issued in the same chunk as the scene load leaves its callback uncalled
		// and arena unloaded.
		Assert.Equal(new object[] { true, true, false }, Do("return res.stopped == nil, res.all == nil, loaded('arena')"));

		// After UnloadAllLoadedAB nothing is loaded, yet a new load of hero still completes.
		Do("ResourceManager.UnloadAllLoadedAB()");
		Assert.Equal(false, Res.Lua1("return loaded('villain')"));
		Do("rm:LoadAssetGo('hero', rec('after'), 'kit')");
		Assert.True(Res.Until(() => Has("after")));
		Assert.IsType<GameObject>(Got("after"));
	}
}
