/*
 * Holds a Lua value through a registry reference. Explicit disposal releases the reference once,
 * equality compares the referenced Lua values, and the hash code is the reference itself, which
 * Lua uses to push the value back.
 */
using System;

namespace NorneLix
{
	public abstract class LuaBase : IDisposable
	{
		//luaDLL.lua_ref() 得到的 reference
		protected int _Reference;
		//lua解释器
		protected Lua _Interpreter;
		private bool _Disposed;

		protected LuaBase()
		{
		}

		~LuaBase()
		{
			Dispose(false);
		}


		//IDispose
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public virtual void Dispose(bool disposeManagedResources)
		{
			if(!_Disposed)
			{
				if(disposeManagedResources)
				{
					// The finalizer path passes false and skips UnRef.
					if(_Reference != 0)
						_Interpreter.UnRef(_Reference);
					_Reference = 0;
				}
				_Interpreter = null;
				_Disposed = true;
			}
		}

		//Type方法,对应着object类的方法
		public override bool Equals(object o)
		{
			if(o is LuaBase)
			{
				return _Interpreter.CompareRef(((LuaBase)o)._Reference,_Reference);
			}
			return false;
		}

		public override int GetHashCode()
		{
			return _Reference;
		}
	}
}
