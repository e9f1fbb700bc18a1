/*
 * Bundle operations implement IEnumerator, so a Unity coroutine can yield on one until it
 * finishes; asset operations add typed asset retrieval and dependence setting.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NorneLix;
using System;

public abstract class AssetBundleOperation : IEnumerator
{
	public abstract bool Update();
	public abstract bool IsDone ();
	public abstract void Dispose ();

	public object Current
	{
		get { return null; }
	}
	
	public bool MoveNext()
	{
		// Update is not called here, so something else must advance the operation; iteration ends
		// once IsDone returns true.
		return !IsDone ();
	}
	
	public void Reset()
	{
	}
}


//从assetbundle中加载资源
public abstract class AssetBundleAssetOperation : AssetBundleOperation
{
	public abstract T GetAsset<T>() where T : UnityEngine.Object;
	public abstract void addBundleInfoReferencedCount ();
	
	public abstract void setDependence (string[] dependence);
}
