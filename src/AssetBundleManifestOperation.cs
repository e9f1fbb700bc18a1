/*
 * Loads the bundle manifest like any asset and, once its request has finished, stores it in
 * ResourceManager.AssetBundleManifestObject; Update returns true until then.
 */
using UnityEngine;
using System;

public class AssetBundleManifestOperation : AssetBundleLoadAssetOperation
{
    public AssetBundleManifestOperation(string bundleName, string assetName, Type type) : base(bundleName, assetName, type)
    {


    }

    public override bool Update()
    {
        base.Update();

        if (m_request != null && m_request.isDone)
        {
            ResourceManager.AssetBundleManifestObject = GetAsset<AssetBundleManifest>();
            return false;
        }
        else
        {
            return true;
        }
    }
}
