/// <summary>
/// Exposes the `ResourceManager` class to Lua as a library named "ResourceManager". `Regist` builds
/// two tables: one of Lua-visible method names mapped to native callbacks, and one of getter/setter
/// pairs for three static members. Every callback takes the shared `NorneLix.Lua.Inst` translator
/// and reads its arguments from the Lua stack. It then calls `ResourceManager`, pushes any results,
/// and returns how many values it pushed. Static members read their first argument from slot 1,
/// while instance members expect the `ResourceManager` object in slot 1 with their arguments after
/// it. Each `LoadAsset*` call hands back a `UnityEngine.Coroutine`, which Lua can later pass to
/// `StopLoading`.
/// </summary>
public class ResourceManagerWrap
{
	public ResourceManagerWrap()
	{
	}

	/// <summary>
	/// The reflected type is computed once. It is handed to `RegistLib` and is also what
	/// `GetClassType` returns to Lua.
	/// </summary>
	static System.Type classType = typeof(ResourceManager);

	/// <summary>
	/// This must run against a `NorneLix.Lua` instance before any Lua script refers to
	/// `ResourceManager`. The first string of each `LuaMethod` is the name Lua code uses, so
	/// renaming a C# method does not change the Lua side.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		// The "New" entry is bound to a callback that only raises an error. "__eq" is the Lua
		// metamethod name for ==, bound to `Lua_Eq`.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateResourceManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("GetLoadedAssetBundle", GetLoadedAssetBundle),
			new LuaMethod("GetLoadedAssetBundleIgnoreDenpendence", GetLoadedAssetBundleIgnoreDenpendence),
			new LuaMethod("Initialize", Initialize),
			new LuaMethod("LoadSceneAssetAsync", LoadSceneAssetAsync),
			new LuaMethod("UnloadAssetBundle", UnloadAssetBundle),
			new LuaMethod("StopAllLoading", StopAllLoading),
			new LuaMethod("UnloadAllLoadedAB", UnloadAllLoadedAB),
			new LuaMethod("isShareAssetBundle", isShareAssetBundle),
			new LuaMethod("UnloadAsset", UnloadAsset),
			new LuaMethod("unloadAssetDependences", unloadAssetDependences),
			new LuaMethod("checkResoureCanUnload", checkResoureCanUnload),
			new LuaMethod("StopLoading", StopLoading),
			new LuaMethod("LoadAssetGo", LoadAssetGo),
			new LuaMethod("LoadAssetPng", LoadAssetPng),
			new LuaMethod("LoadAssetTga", LoadAssetTga),
			new LuaMethod("LoadAssetSprite", LoadAssetSprite),
			new LuaMethod("LoadAssetAudioClip", LoadAssetAudioClip),
			new LuaMethod("LoadAssetAnimationClip", LoadAssetAnimationClip),
			new LuaMethod("LoadAssetScene", LoadAssetScene),
			new LuaMethod("LoadAssetLightMap", LoadAssetLightMap),
			new LuaMethod("LoadAssetStringHolder", LoadAssetStringHolder),
			new LuaMethod("LoadAssetAniCtrl", LoadAssetAniCtrl),
			new LuaMethod("LoadAssetAniOverrideCtrl", LoadAssetAniOverrideCtrl),
			new LuaMethod("LoadAssetTextAs", LoadAssetTextAs),
			new LuaMethod("LoadAssetFont", LoadAssetFont),
			new LuaMethod("LoadAssetMaterial", LoadAssetMaterial),
			new LuaMethod("GetLoadedAssetGO", GetLoadedAssetGO),
			new LuaMethod("GetLoadedAssetPng", GetLoadedAssetPng),
			new LuaMethod("GetLoadedAssetTga", GetLoadedAssetTga),
			new LuaMethod("GetLoadedAssetSprite", GetLoadedAssetSprite),
			new LuaMethod("GetLoadedAssetMaterial", GetLoadedAssetMaterial),
			new LuaMethod("GetLoadedAssetAudioClip", GetLoadedAssetAudioClip),
			new LuaMethod("GetLoadedAssetAnimationClip", GetLoadedAssetAnimationClip),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each `LuaField` pairs a getter with a setter. `AssetBundleManifestObject` has a null
		// getter, so Lua can assign it but has no callback for reading it back.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("instance", get_instance, set_instance),
			new LuaField("Variants", get_Variants, set_Variants),
			new LuaField("AssetBundleManifestObject", null, set_AssetBundleManifestObject),
		};

		// `MonoBehaviour` is passed as the base type alongside the method and field tables.
		lua.RegistLib("ResourceManager", classType, regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// The `MonoPInvokeCallback` attribute lets this static method be handed to native Lua as a
	/// `LuaNativeFunction` under ahead-of-time compilation. The same attribute is repeated on every
	/// callback below.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateResourceManager(KeraLua.LuaState L)
	{
		// Constructing a `ResourceManager` from Lua is refused with a Lua error, so scripts reach
		// it through the `instance` field instead.
		NLua.LuaLib.LuaLError(L, "ResourceManager class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		// Pushes the `System.Type` object itself, not an instance, and reports one result.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_instance(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Casting to `UnityEngine.Object` selects that `Push` overload for the singleton
		// reference.
		lua.Translator.Push((UnityEngine.Object)ResourceManager.instance);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Variants(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The cast to `System.Array` picks the array overload of `Push`, so Lua receives the
		// `Variants` array as one value.
		lua.Translator.Push((System.Array)ResourceManager.Variants);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_instance(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The new value is read from slot 2 and slot 1 is left unread. A nil value casts to null,
		// while a non-null value of another type makes the cast throw `InvalidCastException`.
		ResourceManager.instance = (ResourceManager)lua.Translator.ToAny(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Variants(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The value in slot 2 is converted with `ToArray<string>` and replaces the whole
		// `Variants` array.
		ResourceManager.Variants = lua.Translator.ToArray<string>(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_AssetBundleManifestObject(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Same slot-2 pattern as the other setters. The cast fails for any non-null value that is
		// not an `AssetBundleManifest`.
		ResourceManager.AssetBundleManifestObject = (UnityEngine.AssetBundleManifest)lua.Translator.ToAny(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetLoadedAssetBundle(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Two arguments are expected, but only slot 1 (the bundle name) is read. The second value
		// exists only as the C# out parameter.
		lua.CheckArgsCount(2);
		string arg0 = lua.Translator.GetString(1);
		string arg1 = null;
		// `arg1` is filled by the out parameter and becomes the second Lua result.
		AssetBundleInfo o = ResourceManager.GetLoadedAssetBundle(arg0, out arg1);
		lua.Translator.PushObject(o);
		lua.Translator.Push(arg1);
		// Returns two values to Lua: the `AssetBundleInfo` (pushed with `PushObject`) and then the
		// out string. Lua reads them as a multiple assignment in that order.
		return 2;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetLoadedAssetBundleIgnoreDenpendence(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		string arg0 = lua.Translator.GetString(1);
		string arg1 = null;
		// Same shape as `GetLoadedAssetBundle`, calling the static variant with the same two
		// outputs.
		AssetBundleInfo o = ResourceManager.GetLoadedAssetBundleIgnoreDenpendence(arg0, out arg1);
		lua.Translator.PushObject(o);
		lua.Translator.Push(arg1);
		return 2;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Initialize(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		string arg0 = lua.Translator.GetString(1);
		// The returned operation is pushed through the `IEnumerator` overload, so Lua holds it as
		// an enumerator rather than its concrete type.
		AssetBundleManifestOperation o = ResourceManager.Initialize(arg0);
		lua.Translator.Push((System.Collections.IEnumerator)o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadSceneAssetAsync(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		string arg0 = lua.Translator.GetString(1);
		// Like `Initialize`, the scene operation is pushed as an `IEnumerator`, with the scene
		// name from slot 1 as the only argument.
		AssetBudleSceneOperation o = ResourceManager.LoadSceneAssetAsync(arg0);
		lua.Translator.Push((System.Collections.IEnumerator)o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int UnloadAssetBundle(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		string arg0 = lua.Translator.GetString(1);
		// A static call taking the bundle name from slot 1. It pushes nothing, so the Lua call
		// yields no values.
		ResourceManager.UnloadAssetBundle(arg0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int StopAllLoading(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(0);
		// Takes no arguments. Unlike `StopLoading`, it is static and needs neither an instance nor
		// a coroutine handle.
		ResourceManager.StopAllLoading();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int UnloadAllLoadedAB(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(0);
		ResourceManager.UnloadAllLoadedAB();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int isShareAssetBundle(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		string arg0 = lua.Translator.GetString(1);
		// The bool result is pushed as a Lua boolean.
		bool o = ResourceManager.isShareAssetBundle(arg0);
		lua.Translator.Push(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int UnloadAsset(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		// Instance methods read the `ResourceManager` from slot 1, so Lua calls them with colon
		// syntax (`rm:UnloadAsset(name)`). In that form slot 2 holds the first real argument.
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		obj.UnloadAsset(arg0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int unloadAssetDependences(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		// Same instance pattern as `UnloadAsset`. The asset name in slot 2 is passed straight
		// through.
		obj.unloadAssetDependences(arg0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int checkResoureCanUnload(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		// Returns one boolean, reported back to Lua as the single result.
		bool o = obj.checkResoureCanUnload(arg0);
		lua.Translator.Push(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int StopLoading(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		// The coroutine in slot 2 is cast directly. A value obtained from one of the `LoadAsset*`
		// calls below fits here.
		UnityEngine.Coroutine arg0 = (UnityEngine.Coroutine)lua.Translator.ToAny(2);
		obj.StopLoading(arg0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetGo(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		// The callback stays a `NorneLix.LuaFunction` and is passed as is to `ResourceManager`,
		// not wrapped in a C# delegate.
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		// Slots 2–4 map to `arg0`, `arg1` and `arg2` in order.
		UnityEngine.Coroutine o = obj.LoadAssetGo(arg0, arg1, arg2);
		// The coroutine is pushed as an object so Lua can keep it and later pass it to
		// `StopLoading`.
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetPng(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		// Identical argument layout to `LoadAssetGo`: instance, name, Lua callback, then a
		// trailing string.
		UnityEngine.Coroutine o = obj.LoadAssetPng(arg0, arg1, arg2);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetTga(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		UnityEngine.Coroutine o = obj.LoadAssetTga(arg0, arg1, arg2);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetSprite(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		UnityEngine.Coroutine o = obj.LoadAssetSprite(arg0, arg1, arg2);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetAudioClip(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		UnityEngine.Coroutine o = obj.LoadAssetAudioClip(arg0, arg1, arg2);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetAnimationClip(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		UnityEngine.Coroutine o = obj.LoadAssetAnimationClip(arg0, arg1, arg2);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetScene(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The scene loader takes three arguments, one fewer than the other loaders, with no
		// trailing string after the callback.
		lua.CheckArgsCount(3);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		UnityEngine.Coroutine o = obj.LoadAssetScene(arg0, arg1);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetLightMap(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		// Same four-slot layout as `LoadAssetGo`, forwarded to `LoadAssetLightMap`.
		UnityEngine.Coroutine o = obj.LoadAssetLightMap(arg0, arg1, arg2);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetStringHolder(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		// Same four-slot layout, forwarded to `LoadAssetStringHolder`.
		UnityEngine.Coroutine o = obj.LoadAssetStringHolder(arg0, arg1, arg2);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetAniCtrl(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		// Same four-slot layout, forwarded to `LoadAssetAniCtrl`.
		UnityEngine.Coroutine o = obj.LoadAssetAniCtrl(arg0, arg1, arg2);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetAniOverrideCtrl(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		// Same four-slot layout, forwarded to `LoadAssetAniOverrideCtrl`.
		UnityEngine.Coroutine o = obj.LoadAssetAniOverrideCtrl(arg0, arg1, arg2);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetTextAs(KeraLua.LuaState L)
	{
		// Unlike the other callbacks, this one chooses between two C# overloads. It first reads
		// the raw stack size from `L` and then checks the types.
		int count = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;

		// The branches are tried in order, and the first whose count and `CheckTypes` both pass
		// handles the call. A four-argument call whose slot 3 passes the `Action<TextAsset>` check
		// never reaches the `LuaFunction` branch.
		if (count == 4 && lua.Translator.CheckTypes(1, typeof(ResourceManager), typeof(string), typeof(System.Action<UnityEngine.TextAsset>), typeof(string)))
		{
			ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
			string arg0 = lua.Translator.GetString(2);
			System.Action<UnityEngine.TextAsset> arg1 = null;

			// Within this branch, slot 3 may hold either a real Lua function or an object that is
			// already a C# delegate, so its raw type decides the conversion.
			NLua.LuaTypes funcType2 = NLua.LuaLib.LuaType(L, 3);

			if (funcType2 != NLua.LuaTypes.Function)
			{
				// A non-function value is taken as an existing `Action<TextAsset>` and cast
				// directly.
				arg1 = (System.Action<UnityEngine.TextAsset>)lua.Translator.ToObject(3);
			}
			else
			{
				NorneLix.LuaFunction func = lua.Translator.ToFunction(3);
				// A Lua function is wrapped in a C# lambda so the `Action<TextAsset>` overload can
				// call it. The loaded `TextAsset` is passed as the Lua function's single argument.
				arg1 = (param0) =>
				{
					// The Lua function's return values are collected into `objs` but not used.
					object[] objs = lua.CallFunction(func, param0);
				};
			}

			string arg2 = lua.Translator.GetString(4);
			UnityEngine.Coroutine o = obj.LoadAssetTextAs(arg0, arg1, arg2);
			lua.Translator.PushObject(o);
			return 1;
		}
		else if (count == 4 && lua.Translator.CheckTypes(1, typeof(ResourceManager), typeof(string), typeof(NorneLix.LuaFunction), typeof(string)))
		{
			ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
			string arg0 = lua.Translator.GetString(2);
			NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
			string arg2 = lua.Translator.GetString(4);
			UnityEngine.Coroutine o = obj.LoadAssetTextAs(arg0, arg1, arg2);
			lua.Translator.PushObject(o);
			return 1;
		}
		else
		{
			// Any other argument count or type mix raises a Lua error naming the method, and the
			// callback returns 0.
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: ResourceManager.LoadAssetTextAs");
			return 0;
		}
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetFont(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		// Same four-slot layout as `LoadAssetGo`, forwarded to `LoadAssetFont`.
		UnityEngine.Coroutine o = obj.LoadAssetFont(arg0, arg1, arg2);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAssetMaterial(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Same four-slot layout, forwarded to `LoadAssetMaterial`.
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		UnityEngine.Coroutine o = obj.LoadAssetMaterial(arg0, arg1, arg2);
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetLoadedAssetGO(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		string arg1 = lua.Translator.GetString(3);
		UnityEngine.GameObject o = obj.GetLoadedAssetGO(arg0, arg1);
		// Unlike the loaders, the `GetLoadedAsset*` calls return the asset itself. It is cast to
		// `UnityEngine.Object` to pick that `Push` overload.
		lua.Translator.Push((UnityEngine.Object)o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetLoadedAssetPng(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		string arg1 = lua.Translator.GetString(3);
		// Takes an instance plus two strings and pushes the `Texture2D` as one result.
		UnityEngine.Texture2D o = obj.GetLoadedAssetPng(arg0, arg1);
		lua.Translator.Push((UnityEngine.Object)o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetLoadedAssetTga(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		string arg1 = lua.Translator.GetString(3);
		// Same as `GetLoadedAssetPng`, through the Tga method.
		UnityEngine.Texture2D o = obj.GetLoadedAssetTga(arg0, arg1);
		lua.Translator.Push((UnityEngine.Object)o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetLoadedAssetSprite(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		string arg1 = lua.Translator.GetString(3);
		// Same pattern, pushing a `Sprite`.
		UnityEngine.Sprite o = obj.GetLoadedAssetSprite(arg0, arg1);
		lua.Translator.Push((UnityEngine.Object)o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetLoadedAssetMaterial(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// This getter takes four arguments including a Lua callback, while the other getters take
		// three with no callback.
		lua.CheckArgsCount(4);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
		string arg2 = lua.Translator.GetString(4);
		// The material is returned directly while the callback is also passed along.
		UnityEngine.Material o = obj.GetLoadedAssetMaterial(arg0, arg1, arg2);
		lua.Translator.Push((UnityEngine.Object)o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetLoadedAssetAudioClip(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		string arg1 = lua.Translator.GetString(3);
		// Same three-slot pattern, pushing an `AudioClip`.
		UnityEngine.AudioClip o = obj.GetLoadedAssetAudioClip(arg0, arg1);
		lua.Translator.Push((UnityEngine.Object)o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetLoadedAssetAnimationClip(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		ResourceManager obj = lua.Translator.ToObject<ResourceManager>(1);
		string arg0 = lua.Translator.GetString(2);
		string arg1 = lua.Translator.GetString(3);
		// Same three-slot pattern, pushing an `AnimationClip`.
		UnityEngine.AnimationClip o = obj.GetLoadedAssetAnimationClip(arg0, arg1);
		lua.Translator.Push((UnityEngine.Object)o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		// The `as` cast turns any value that is not a `UnityEngine.Object` into null. So two such
		// values both become null and compare equal.
		UnityEngine.Object obj = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object arg0 = lua.Translator.ToObject(2) as UnityEngine.Object;
		// This uses Unity's overloaded == on `UnityEngine.Object`, under which a destroyed object
		// compares equal to null. For example, a destroyed texture on one side and nil on the
		// other gives true.
		bool o = obj == arg0;
		lua.Translator.Push(o);
		return 1;
	}
}
