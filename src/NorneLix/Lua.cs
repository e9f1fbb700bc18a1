/*
 * Hosts one Lua state as a singleton and bridges it to Unity. The constructor builds the state,
 * then installs print, trace and a panic handler, a module loader, the SystemArray metatable, the
 * class helper and a weak object cache. OnBundleLoaded requires the startup scripts, fills the
 * Layer table and reads the Update, FixedUpdate and LateUpdate globals that the per-frame methods
 * call. Every call saves the stack top and restores it in finally, runs under the trace global as
 * message handler, and logs errors instead of throwing.
 */
using System;
using System.Collections.Specialized;
using UnityEngine;
using NLua;
using NLua.Exceptions;
using KeraLua;

namespace NorneLix
{
	public class Lua : IDisposable
	{
		//lua虚拟机
		KeraLua.LuaState lua;
		//对象管理的类
		ObjectTranslator translator;

		/// <summary>
		/// These stay null until OnBundleLoaded finds matching globals, and the per-frame methods
		/// skip a null hook.
		/// </summary>
		LuaFunction	update,fixed_update,late_update;
		/// <summary>
		/// NewLua must run first because every later step uses the state and translator, and
		/// InitLoader and InitClassHelper run chunks through DoString, which needs the trace global
		/// that InitFuncs sets.
		/// </summary>
		public Lua()
		{
			NewLua();
			InitFuncs();
			InitLoader();
			RegistArrayMeta();
			InitClassHelper();
			InitLuaObjectsCache();	
		}

		//这里的lua虚拟机是单例
		static Lua _inst = new Lua();
		public static Lua Inst
		{
			get
			{
				return _inst;
			}
		}

		public void Dispose()
		{
			NLua.LuaLib.LuaClose(lua);
		}

		public ObjectTranslator Translator
		{
			get {
				return translator;
			}
		}

		public void GC()
		{
			NLua.LuaLib.LuaGC (lua, NLua.GCOptions.Collect, 0);
		}

		/// <summary>
		/// Requires System.Global, fills layers and initializes translator references, then
		/// requires System.Main, and only then reads the frame hooks, so a hook exists only if the
		/// scripts defined it by then.
		/// </summary>
		public void OnBundleLoaded()
		{
			Require("System.Global");
			//把层级对应的值填写在Lua的层级表里
			InitLayers();
			translator.InitReference();
			translator.InitMetaRef();
			Require("System.Main");
			//由lua创建的global函数
			update = translator.GetLuaFunction("Update");
			fixed_update = translator.GetLuaFunction("FixedUpdate");
			late_update = translator.GetLuaFunction("LateUpdate");
		}

		/// <summary>
		/// Pushes the Layer table through its reference and raw-sets Layer[name] = index for each
		/// of the 32 layer indices with a non-empty name; for example, layer 8 named Ground gives
		/// Layer.Ground = 8.
		/// </summary>
		public void InitLayers()
		{
			LuaTable table = translator.GetLuaTable ("Layer"); 
			NLua.LuaLib.LuaGetRef (lua, table.GetHashCode ());
			string name = string.Empty;
			for(int i = 0; i< 32;i++)
			{
				name = LayerMask.LayerToName (i);
				if(string.IsNullOrEmpty (name))
				{
					continue;
				}
				NLua.LuaLib.LuaPushString (lua, name);
				translator.Push (i);
				// The table sits at -3, under the name and index just pushed.
				NLua.LuaLib.LuaRawSet (lua, -3);
			}
			// Empties the whole stack rather than returning to a saved top.
			NLua.LuaLib.LuaSetTop (lua, 0);
		}

		public void Start()
		{
			int oldTop = NLua.LuaLib.LuaGetTop (lua);
			try
			{
				Require("Main.Main");
			}
			catch(LuaException e)
			{
				Debugger.LogError(FormatException(e));
			}
			finally
			{
				NLua.LuaLib.LuaSetTop(lua,oldTop);
			}
		}

		public void Update()
		{
			if(update != null)
			{
				// Passes the scaled frame delta first, then the unscaled one.
				CallFunctionWithoutRet(update,Time.deltaTime, Time.unscaledDeltaTime);
			}
		}

		public void FixedUpdate()
		{
			if(fixed_update != null)
			{
				CallFunctionWithoutRet(fixed_update,Time.fixedDeltaTime);
			}
		}

		public void LateUpdate()
		{
			if(late_update != null)
			{
				CallFunctionWithoutRet(late_update);
			}
		}

		/// <summary>
		/// Stack layout is trace at oldTop+1, the function at oldTop+2 and the arguments above it.
		/// The pcall return code is not read, so results or a Lua error value are simply dropped by
		/// the reset in finally.
		/// </summary>
		public void CallFunctionWithoutRet( LuaFunction func, params object[] args )
		{
			int oldTop = NLua.LuaLib.LuaGetTop (lua);
			try
			{
				LuaLib.LuaGetGlobal(lua, "trace");
				// The LuaFunction's hash code is used as its registry reference.
				LuaLib.LuaGetRef(lua, func.GetHashCode());
				for (int i = 0; i < args.Length; i++)
				{
					translator.PushVarObject(args[i]);
				}
				LuaLib.LuaPCall(lua, args.Length, -1, oldTop + 1);
			}
			catch(Exception e)
			{
				Debugger.LogError(FormatException(e));
			}
			finally
			{
				LuaLib.LuaSetTop(lua, oldTop);
			}
		}

		/// <summary>
		/// On success the trace handler at oldTop+1 is removed, so the results start there. For
		/// example, with oldTop 3 and two results, the top goes from 6 to 5 and ToAll reads 2
		/// values from index 4. Returns null if the pcall fails or an exception is caught.
		/// </summary>
		public object[] CallFunction( LuaFunction func, params object[] args )
		{
			int oldTop = NLua.LuaLib.LuaGetTop (lua);
			object[] returnObjs = null;
			try
			{
				LuaLib.LuaGetGlobal(lua, "trace");
				LuaLib.LuaGetRef(lua, func.GetHashCode());
				for (int i = 0; i < args.Length; i++)
				{
					translator.PushVarObject(args[i]);
				}
				if (LuaLib.LuaPCall(lua, args.Length, -1, oldTop + 1) == 0)
				{
					LuaLib.LuaRemove(lua, oldTop + 1);
					int top = NLua.LuaLib.LuaGetTop (lua);
					returnObjs = translator.ToAll(oldTop + 1,top - oldTop);
				}
			}
			catch(Exception e)
			{
				Debugger.LogError(FormatException(e));
			}
			finally
			{
				LuaLib.LuaSetTop(lua, oldTop);
			}
			return returnObjs;
		}

		void RegistArrayMeta()
		{
			int top = NLua.LuaLib.LuaGetTop (lua);
			//regist metatable,and get it
			int metatable = NLua.LuaLib.LuaLNewMetatable (lua, "SystemArray");
			// LuaLNewMetatable returns 0 when the registry already holds this name; the stack is
			// then restored and nothing is changed.
			if (metatable == 0)
			{
				NLua.LuaLib.LuaSetTop(lua, top);
				Debug.LogErrorFormat("regist twice,{0}", "SystemArray");
				return;
			}
			// The copy is consumed by the global assignment, so the metatable stays at -1 for the
			// raw sets below.
			NLua.LuaLib.LuaPushValue (lua, -1);
			NLua.LuaLib.LuaSetGlobalByPath (lua, "SystemArray");
			NLua.LuaLib.LuaPushString (lua, "__name");
			NLua.LuaLib.LuaPushString (lua, "SystemArray");
			NLua.LuaLib.LuaRawSet (lua, -3);

			//index
			NLua.LuaLib.LuaPushString (lua, "__index");
			NLua.LuaLib.LuaPushStdCallCFunction (lua, LuaStatic.IndexArray);
			NLua.LuaLib.LuaRawSet (lua, -3);

			//newindex
			NLua.LuaLib.LuaPushString (lua, "__newindex");
			NLua.LuaLib.LuaPushStdCallCFunction (lua, LuaStatic.NewIndexArray);
			NLua.LuaLib.LuaRawSet (lua, -3);

			//gc
			NLua.LuaLib.LuaPushString (lua, "__gc");
			NLua.LuaLib.LuaPushStdCallCFunction (lua, LuaStatic.GC);
			NLua.LuaLib.LuaRawSet (lua, -3);
			translator.CacheMetaRef ("SystemArray");

			NLua.LuaLib.LuaSetTop (lua, top);
		}

		/// <summary>
		/// The metatable is keyed by the assembly-qualified name, so types with the same short name
		/// do not collide. The short name is only used for __name and the global path.
		/// </summary>
		public void RegistLib(string name, Type t, LuaMethod[] methods, LuaField[] fields = null, Type super = null)
		{	
			int top = NLua.LuaLib.LuaGetTop (lua);
			string fullname = t.AssemblyQualifiedName;
			//regist metatable,and get it
			int metatable = NLua.LuaLib.LuaLNewMetatable (lua, fullname);
			if (metatable == 0)
			{
				NLua.LuaLib.LuaSetTop(lua, top);
				Debug.LogErrorFormat("regist twice,{0}", name);
				return;
			}

			//set metatable's __name
			NLua.LuaLib.LuaPushString (lua, "__name");
			NLua.LuaLib.LuaPushString (lua, name);
			NLua.LuaLib.LuaRawSet (lua, -3);

			//初始化元表
			NLua.LuaLib.LuaGetGlobal (lua, "trace");
			NLua.LuaLib.LuaGetGlobal (lua, "init_meta");
			NLua.LuaLib.LuaPushValue (lua, top + 1);
			if (super != null) {
				//如果有父类,应该有父类的元表
				NLua.LuaLib.LuaLGetMetatable (lua, super.AssemblyQualifiedName);
				// A super type whose metatable is not yet in the registry aborts the registration,
				// so base types must be registered before derived ones.
				if (NLua.LuaLib.LuaIsNil (lua, -1)) {
					NLua.LuaLib.LuaSetTop (lua, top);
					Debug.LogErrorFormat ("{0}'s super {1} should regist first", name, super.AssemblyQualifiedName);
					return;
				}
			} else {
				NLua.LuaLib.LuaPushNil (lua);
			}
			NLua.LuaLib.LuaPCall (lua, 2, 0, -3);
			// After the zero-result call, this pop drops trace so the metatable is back at -1.
			NLua.LuaLib.LuaPop (lua, 1);

			//now stack has a metatable
			// regist methods
			if (methods != null) {
				for (int i = 0; i < methods.Length; i++) {
					NLua.LuaLib.LuaPushString (lua, methods [i].name);
					NLua.LuaLib.LuaPushStdCallCFunction (lua, methods [i].func);
					NLua.LuaLib.LuaRawSet (lua, -3);
				}
			}

			//regist fields
			NLua.LuaLib.LuaPushString (lua, "__fields");
			NLua.LuaLib.LuaRawGet (lua, -2);
			if (fields != null) {
				for (int i = 0; i < fields.Length; i++) {
					NLua.LuaLib.LuaPushString (lua, fields [i].name);
					NLua.LuaLib.LuaCreateTable (lua, 2, 0);
					if (fields [i].getter != null) {
						NLua.LuaLib.LuaPushString (lua, "get");
						NLua.LuaLib.LuaPushStdCallCFunction (lua, fields [i].getter);
						NLua.LuaLib.LuaSetTable (lua, -3);
					}
					if (fields [i].setter != null) {
						NLua.LuaLib.LuaPushString (lua, "set");
						NLua.LuaLib.LuaPushStdCallCFunction (lua, fields [i].setter);
						NLua.LuaLib.LuaSetTable (lua, -3);
					}
					// Stack is __fields, name, field table, so this stores __fields[name] = field
					// table.
					NLua.LuaLib.LuaSetTable (lua, -3);
				}
			}
			NLua.LuaLib.LuaPop (lua, 1);

			//regist __gc
			NLua.LuaLib.LuaPushString (lua, "__gc");
			NLua.LuaLib.LuaPushStdCallCFunction (lua, LuaStatic.GC);
			NLua.LuaLib.LuaSetTable (lua, -3);


			//now stack has a metatable
			//set global talbe too
			NLua.LuaLib.LuaNewTable (lua);
			NLua.LuaLib.LuaPushValue (lua, -1);
			NLua.LuaLib.LuaSetGlobalByPath (lua, name);
			//permalink it
			NLua.LuaLib.LuaPushValue (lua, -2);
			NLua.LuaLib.LuaSetMetatable (lua, -2);
			NLua.LuaLib.LuaPop (lua, 1);
			//cache
			translator.CacheMetaRef (fullname,t);
		}

		private void NewLua()
		{
			lua = NLua.LuaLib.LuaLNewState();
			NLua.LuaLib.LuaLOpenLibs(lua);
			translator = new ObjectTranslator (lua, this);
		}

		/// <summary>
		/// Replaces print with a C# callback and defines trace, which DoString and the call helpers
		/// push as their pcall message handler.
		/// </summary>
		void InitFuncs()
		{
			NLua.LuaLib.LuaPushStdCallCFunction(lua, LuaStatic.Print);
			NLua.LuaLib.LuaSetGlobal(lua, "print");

			//设置Debug辅助工具
			NLua.LuaLib.LuaPushStdCallCFunction(lua, LuaStatic.Trace);
			NLua.LuaLib.LuaSetGlobal(lua, "trace");

			//设置恐慌处理,或者说错误
			NLua.LuaLib.LuaAtPanic(lua, LuaStatic.PanicCallback);
		}

		void InitClassHelper()
		{
			try
			{
				DoString(LuaStatic.InitMeta);
			}
			catch(Exception e)
			{
				Debugger.LogError(FormatException(e));
			}
		}
		//对象缓存,值是弱引用的
		void InitLuaObjectsCache()
		{
			NLua.LuaLib.LuaPushString (lua, "objects_cache");
			NLua.LuaLib.LuaNewTable (lua);
			NLua.LuaLib.LuaNewTable (lua);
			NLua.LuaLib.LuaPushString (lua, "__mode");
			NLua.LuaLib.LuaPushString (lua, "v");
			NLua.LuaLib.LuaSetTable (lua, -3);
			NLua.LuaLib.LuaSetMetatable (lua, -2);
			NLua.LuaLib.LuaSetTable(lua, NLua.LuaIndexes.Registry);
		}

		/// <summary>
		/// Sets package.path to LUA_PATH, the separator and ?.lua, and inserts the loader global at
		/// position 2 of searchers (loaders on Lua 5.1), so it is tried right after the preload
		/// searcher.
		/// </summary>
		void InitLoader()
		{
			
			//loader是是一个加载资源的C#回调方法
			NLua.LuaLib.LuaPushStdCallCFunction (lua, LuaStatic.Loader);
			NLua.LuaLib.LuaSetGlobal (lua, "loader");

			//获得Lua文件夹的**绝对路径**
			//请注意"\"在string中被解析为转义字符,因此脚本里要用"\\"
			NLua.LuaLib.LuaPushString (lua, Application.dataPath + "\\Lua");
			NLua.LuaLib.LuaSetGlobal (lua, "LUA_PATH");

			//这几句是lua的加载器加载代码
			try
			{
				DoString (
					@"
				    local sep = string.sub(package.config,1,1)

				    package.path = string.format('%s%s?.lua',LUA_PATH,sep)
				    package.path = string.gsub(package.path,'//',sep)

				    local searchers = package.searchers or package.loaders
					--searchers[2] = assert(loader)
				    table.insert(searchers,2,loader)

			    ","InitLoader"
				);
			}
			catch(Exception e)
			{
				Debugger.LogError(FormatException(e));
			}
		}

		//执行一段lua代码
		public object[] DoString(string chunk,string chunkName = "chunk")
		{
			int oldTop = NLua.LuaLib.LuaGetTop (lua);

			object[] returnValues = null;
			try
			{
				LuaLib.LuaGetGlobal(lua, "trace");
				int errorFunc = NLua.LuaLib.LuaGetTop(lua);
				if (LuaLib.LuaLLoadBuffer(lua, chunk, chunkName) == 0)
				{
					if (LuaLib.LuaPCall(lua, 0, -1, errorFunc) == 0)
					{
						// Removing the handler leaves only the chunk's results above oldTop for
						// ToAll.
						LuaLib.LuaRemove(lua, errorFunc);
						int top = NLua.LuaLib.LuaGetTop (lua);
						returnValues = translator.ToAll(oldTop + 1,top - oldTop);
					}
				}
				else
					ThrowExceptionFromError(oldTop);
			}
			catch(Exception e)
			{
				Debugger.LogError(FormatException(e));
			}
			finally
			{
				NLua.LuaLib.LuaSetTop(lua,oldTop);
			}

			return returnValues;
		}	

		public object Require(string name)
		{
			// Escapes backslashes and single quotes so the name fits in the single-quoted Lua
			// literal; for example, a'b becomes a\'b.
			string escaped = string.IsNullOrEmpty(name) ? name : name.Replace("\\", "\\\\").Replace("'", "\\'");
			object[] tmp = DoString("return require '"+escaped+"'");
			if(tmp == null)
			{
				return null;
			}
			// A require that fails or returns nothing gives null; otherwise the first result is
			// returned.
			if(tmp.Length == 0)
			{
				return null;
			}

			return tmp [0];
		}	

		public LuaTable NewTable()
		{
			int oldTop = NLua.LuaLib.LuaGetTop (lua);
			LuaLib.LuaNewTable (lua);
			// The table is converted while it is still at -1, before the stack reset removes it.
			LuaTable returnValues = translator.ToTable (-1);
			LuaLib.LuaSetTop (lua, oldTop);
			return returnValues;
		}
		//得到table的键值等
		public ListDictionary GetTableDic(LuaTable table)
		{
			ListDictionary dic = new ListDictionary();
			int oldTop = NLua.LuaLib.LuaGetTop (lua);
			translator.Push (table);
			//table is on top now
			LuaLib.LuaPushNil(lua);
			while(LuaLib.LuaNext(lua, -2)!=0)
			{
				object key = translator.ToAny(-2);
				object val = translator.ToAny(-1);
				dic[key] = val;
				//pop value, but keep the key 
				LuaLib.LuaSetTop(lua, -2);
			}
			LuaLib.LuaSetTop(lua,oldTop);
			return dic;
		}


		public void UnRef(int reference)
		{
			NLua.LuaLib.LuaUnref(lua, reference);
		}

		public bool CompareRef(int first,int second)
		{
			// Identical references short-circuit; otherwise both values are pushed and compared
			// with LuaEqual.
			if (first == second) return true;
			int oldTop = NLua.LuaLib.LuaGetTop (lua);
			LuaLib.LuaGetRef(lua, first);
			LuaLib.LuaGetRef(lua, second);
			int result = LuaLib.LuaEqual(lua, -1, -2);
			LuaLib.LuaSetTop(lua, oldTop);
			return result != 0;
		}


		void ThrowExceptionFromError(int oldTop)
		{
			//pop Message
			int top = NLua.LuaLib.LuaGetTop (lua);
			string err = LuaLib.LuaToString(lua, -1);
			NLua.LuaLib.LuaSetTop(lua,oldTop);

			// A missing or non-string error value falls back to a fixed message.
			if (err == null) err = "Unknown Lua Error";
			throw new Exception(err);
		}

		/// <summary>
		/// Inside a C callback the stack top equals the argument count, so any mismatch raises a
		/// Lua error.
		/// </summary>
		public void CheckArgsCount( int count )
		{
			int top = NLua.LuaLib.LuaGetTop(lua);
			if(top != count)
			{
				string message = string.Format("{0} args required,got {1}",count,top);
				LuaLib.LuaLError(lua, message);
			}
		}

		public static string FormatException(Exception e)
		{
			// Drops the last two characters of Source and returns the message followed by "Lua (at
			// source)".
			string source = (string.IsNullOrEmpty(e.Source)) ? "<no source>" : e.Source.Substring(0, e.Source.Length - 2);
			return string.Format("{0}\nLua {1}(at {2})",e.Message,string.Empty,source);
		}

	}
}
