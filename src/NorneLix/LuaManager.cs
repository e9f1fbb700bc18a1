/*
 * Collects native callbacks marked with MonoPInvokeCallback so they can be handed to Lua as
 * LuaNativeFunction, plus the Lua source of init_meta and a LuaTable wrapper. Each callback reads
 * its arguments from the Lua stack through LuaLib and reaches C# objects through the Translator of
 * the shared Lua.Inst. Loader handles modules: ReadFile resolves the name through Util.LuaPath and
 * reads an XXTea-decrypted disk file or a Resources text asset, and LuaLLoadBuffer compiles the
 * bytes. LuaTable forwards all field access to the Translator by reference number.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using NorneLix;
using KeraLua;
using NLua;
using NLua.Exceptions;
using NLua.Method;
using NLua.Extensions;
using UnityEngine;
using UnityObject = UnityEngine.Object;

namespace NorneLix {
    public static class LuaStatic {
        private static string lua_extend_fmt = "assets/resources/{0}";
        private static string scriptStr = "\\lua";

        /// <summary>
        /// Lua source that defines the global init_meta(class_type, super) when it runs. The class
        /// gets no-op ctor and dtor, an empty __fields table and a __super link. __index returns
        /// raw class members first, then the get(self) of a matching __fields entry, then defers to
        /// super. __newindex assigns only through a __fields entry's set, walks up the super chain,
        /// and raises an error when no class declares the field. Calling the class forwards to
        /// class_type.New. The local constructor runs super ctors before the class's own, and
        /// desructor runs them in reverse.
        /// </summary>
        public static string InitMeta = @"

    local trace = trace
    local rawget = rawget
    local rawset = rawset

    local function constructor(cls,self,...)
        local super = rawget(cls,'__super')
        if super then
            constructor(super,self,...)
        end

        local ctor = rawget(cls,'ctor')
        ctor(self,...)
    end

    local function desructor(cls,self)
        local dtor = rawget(cls,'dtor')
        dtor(self)
        
        local super = rawget(cls,'__super')
        if super then
            desructor(super,self)
        end
    end

     function init_meta(class_type,super)

        class_type.ctor = function() end
        class_type.dtor = function() end

		class_type.__fields = {}
        class_type.__super = super
		class_type.__index = function(self,name)		
			local exist = rawget(class_type,name)
			if exist then
				return exist
			end
			exist = rawget(class_type.__fields,name)
			if exist == nil then
				if super then
					return super.__index(self,name)
				end
				return
			end
			return exist.get(self)
		end
        class_type.__newindex = function(self,name,val)        
			local exist = rawget(class_type.__fields,name)
			if exist == nil then
                if super then
                    return super.__newindex(self,name,val)
                end
			end
            if exist == nil then
                error('you cant newindex class instance when it is a unity object')
				return
            end

			return exist.set(self,val)
		end

        class_type.__call = function(cls,...)
			return class_type.New(...)
        end

    end
    ";

        /// <summary>
        /// Turns a Lua panic into a C# exception whose message includes the error value from the
        /// top of the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        public static int PanicCallback(LuaState luaState) {
            var reason = string.Format("unprotected error in call to Lua API ({0})", LuaLib.LuaToString(luaState, -1));
            throw new Exception(reason);
        }

        /// <summary>
        /// Calls the global tostring on each argument, joins the results with tabs and logs them
        /// once. Each loop pushes a copy of tostring and the argument, makes a protected call, and
        /// pops the result, so tostring stays just above the arguments. For example, print(1, nil)
        /// logs 1, a tab, then nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        public static int Print(LuaState L) {
            int n = LuaLib.LuaGetTop(L);
            string str = string.Empty;
            LuaLib.LuaGetGlobal(L, "tostring");

            for (int i = 1; i <= n; i++) {
                LuaLib.LuaPushValue(L, -1);
                LuaLib.LuaPushValue(L, i);
                LuaLib.LuaPCall(L, 1, 1, 0);
                string s = LuaLib.LuaToString(L, -1);

                if (i > 1) {
                    str += "\t";
                }

                str += s;

                LuaLib.LuaPop(L, 1);
            }

            Debugger.Log(str);

            return 0;
        }

        /// <summary>
        /// Calls debug.traceback with the first argument as the message and level 2, then logs the
        /// trace as an error. It returns that trace string as the single result, taken from the top
        /// of the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        public static int Trace(LuaState L) {
            LuaLib.LuaGetGlobal(L, "debug");
            LuaLib.LuaGetField(L, -1, "traceback");
            LuaLib.LuaPushValue(L, 1);
            LuaLib.LuaPushNumber(L, 2);
            LuaLib.LuaPCall(L, 2, 1, 0);

            var str = LuaLib.LuaToString(L, -1);

            Debugger.LogError(str);

            return 1;
        }

        /// <summary>
        /// Lets Lua index a C# array given as argument 1. A number key is a zero-based C# index,
        /// not a Lua one: for a length-3 array, a[0] to a[2] work and a[3] raises the bounds error.
        /// A null element raises an error instead of returning nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        public static int IndexArray(LuaState L) {
            var lua = Lua.Inst;
            var array = lua.Translator.ToObject<Array>(1);
            if (array == null) {
                LuaLib.LuaLError(L, "trying to index an invalid Array reference");
                return 1;
            }

            var t = LuaLib.LuaType(L, 2);
            if (t == NLua.LuaTypes.Number) {
                int index = (int)LuaLib.LuaToNumber(L, 2);
                if (index < 0 || index >= array.Length) {
                    LuaLib.LuaLError(L, "array index out of bounds: " + index + " " + array.Length);
                    return 0;
                }

                // GetValue boxes value-type elements before they are pushed.
                var obj = array.GetValue(index);
                if (obj == null) {
                    LuaLib.LuaLError(L, string.Format("array index {0} is null", index));
                    return 0;
                }

                lua.Translator.PushVarObject(obj);
            } else if (t == NLua.LuaTypes.String) {
                string key = LuaLib.LuaToString(L, 2);
                // Any string key other than "Length" pushes nil.
                if (key == "Length") {
                    LuaLib.LuaPushNumber(L, array.Length);
                } else {
                    LuaLib.LuaPushNil(L);
                }
            }

            return 1;
        }

        // array object setter for lua
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        public static int NewIndexArray(LuaState L) {
            // Setter counterpart of IndexArray: a[index] = value stores argument 3 into the array
            // from argument 1, using the same zero-based index.
            var lua = Lua.Inst;
            var array = lua.Translator.ToObject<Array>(1);
            if (array == null) {
                LuaLib.LuaLError(L, "trying to index an invalid Array reference");
                return 1;
            }

            // An out-of-range index raises a Lua error.
            int index = (int)LuaLib.LuaToNumber(L, 2);
            if (index < 0 || index >= array.Length) {
                LuaLib.LuaLError(L, "array index out of bounds: " + index + " " + array.Length);
                return 0;
            }
            var val = lua.Translator.ToAny(3);

            // The value must first pass CheckType against the array's element type, and then
            // Convert.ChangeType converts it. For an int[], a value of 3.0 becomes the int 3.
            var type =  array.GetType().GetElementType();
            if (!lua.Translator.CheckType(type,3)) {
                LuaLib.LuaLError(L, "trying to set object type is not correct");
                return 0;
            }

            val = Convert.ChangeType(val, type);
            array.SetValue(val, index);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        public static int GC(LuaState L) {
            // Acts as the __gc handler: it reads the object id stored in the userdata on top of
            // the stack and, when the id is positive, removes that object from the translator. An
            // id of zero or less is ignored.
            var lua = Lua.Inst;
            var udata = LuaLib.LuaNetRawNetObj(L, -1);
            if (udata > 0) {
                lua.Translator.RemoveObject(udata);
            }

            return 0;
        }


        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        public static int Loader(LuaState L) {
            // Loads a required module by the name on top of the stack; an empty or nil name raises
            // a Lua error. LuaLLoadBuffer uses the name as the chunk name and leaves either the
            // compiled chunk or its error message on top. Either one is returned as the single
            // result.
            var name = LuaLib.LuaToString(L, -1);
            if (name == null || name == string.Empty) {
                LuaLib.LuaLError(L, "loader name is nil");
                return 1;
            }

            var bytes = ReadFile(L, name);
            if (bytes == null) {
                return 1;
            }

            if (LuaLib.LuaLLoadBuffer(L, bytes, name) != 0) {
                return 1;
            }

            return 1;
        }


        /// <summary>
        /// package.path is read, then both the package table and the string are popped, and the
        /// string is split on ';' to set the number of attempts. Each attempt maps the name through
        /// Util.LuaPath, so ui.Main becomes Lua/ui/Main.lua under the first search prefix that
        /// holds it. A disk file is decrypted with XXTea and encoded as UTF-8; otherwise the same
        /// path is loaded as a Resources TextAsset and its raw bytes are used. If neither is found,
        /// a Lua error names the module and the last path tried.
        /// </summary>
        private static byte[] ReadFile(LuaState L, string name) {
            var names = name.Split('.');
            var path = string.Join("/", names);

            var str = string.Empty;
            byte[] bytes = null;

            LuaLib.LuaGetGlobal(L, "package");
            LuaLib.LuaGetField(L, -1, "path");

            var package = LuaLib.LuaToString(L, -1);
            LuaLib.LuaPop(L, 2);

            names = package.Split(';');

            int count = 0; int len = names.Length;
            for (count = 0; count < len; ++count) {
                str = Util.LuaPath(name);

                if (File.Exists(str)) {
                    string cnt = File.ReadAllText(str);
                    cnt = XXTea.Decrypt(cnt, "<XXTEA_KEY>");
                    bytes = Encoding.UTF8.GetBytes(cnt);
                    break;
                }

                var text = Resources.Load(str) as TextAsset;
                if (text != null) {
                    bytes = text.bytes;
                    break;
                }
            }

            if (bytes == null) {
                LuaLib.LuaLError(L, string.Format("\n\tno file：{0} at {1}", name, str));
            }

            return bytes;
        }

    }


    /// <summary>
    /// A handle to a Lua table held by reference number in an interpreter; every read and write
    /// goes through that interpreter's Translator.
    /// </summary>
    public class LuaTable : LuaBase
    {
        public LuaTable(Lua lua, int reference)
        {
            _Reference = reference;
            _Interpreter = lua;
        }

        ///<summary>
        ///Indexer for string fields of the table
        ///</summary>
        public object this[string field] {
            // C# picks this overload for string keys and the object overload below for numbers and
            // any other key; both reach GetRefField and SetRefField.
            get {
                return _Interpreter.Translator.GetRefField(_Reference, field);
            }
            set {
                _Interpreter.Translator.SetRefField(_Reference, field, value);
            }
        }
        ///<summary>
        ///Indexer for numeric fields of the table
        ///</summary>
        public object this[object field] {
            get {
                return _Interpreter.Translator.GetRefField(_Reference, field);
            }
            set {
                _Interpreter.Translator.SetRefField(_Reference, field, value);
            }
        }
        ///<summary>
        ///String representation of the table (always table)
        ///</summary>
        public override string ToString()
        {
            return "table";
        }

        ///<summary>
        ///List of keys in the table
        ///</summary>
        public System.Collections.ICollection Keys {
            // Keys, Values and GetEnumerator each call GetTableDic, so each access asks the
            // interpreter for the table contents again.
            get { return _Interpreter.GetTableDic(this).Keys; }
        }
        ///<summary>
        ///List of values in the table
        ///</summary>
        public System.Collections.ICollection Values {
            get {return _Interpreter.GetTableDic(this).Values; }
        }
        ///<summary>
        ///Enumerates the table's key/value pairs
        ///</summary>
        public System.Collections.IDictionaryEnumerator GetEnumerator()
        {
            return _Interpreter.GetTableDic(this).GetEnumerator();
        }

    }
}
