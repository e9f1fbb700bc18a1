/*
 * Loads one asset of a given type asynchronously from a named bundle once ResourceManager has that
 * bundle, and also waits for a load request in each dependency bundle. Update finds the bundle and
 * starts the asset request once. IsDone ends on a download error, or when the request and all
 * dependency requests have finished. setDependence must be called before polling for dependencies
 * to be waited on. When they finish, each dependency bundle is told to count off its asset.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class AssetBundleLoadAssetOperation : AssetBundleAssetOperation
{

    protected string m_assetBundleName;
    protected string m_assetName;
    protected string m_downloadingError;
    protected Type m_type;
    protected AssetBundleRequest m_request;

    protected AssetBundleInfo m_bundle;
    protected List<string> m_dependence;
    protected List<AssetBundleRequest> m_dependenceReq;

    protected List<AssetBundleInfo> m_assetBundleInfo;

    public AssetBundleLoadAssetOperation(string bundleName, string assetName, Type type)
    {
        m_assetBundleName = bundleName;
        m_assetName = assetName;
        m_type = type;
    }

    /// <summary>
    /// The request lists exist only when there are dependencies; IsDependenceLoadFinish skips them
    /// when null.
    /// </summary>
    public override void setDependence(string[] dependence)
    {
        if (dependence != null && dependence.Length > 0)
            m_dependence = dependence.ToList();

        if (m_dependence != null)
        {
            m_dependenceReq = new List<AssetBundleRequest>();
            m_assetBundleInfo = new List<AssetBundleInfo>();
        }
    }

    public override T GetAsset<T>()
    {
        if (m_bundle != null)
        {
            return m_bundle.GetAsset<T>(m_assetName);
        }
        return null;
    }

    public override void addBundleInfoReferencedCount()
    {
        if (m_bundle != null)
        {
            m_bundle.addBundleInfoReferencedCount();
        }
    }

    /// <summary>
    /// Returns true while the bundle is missing; once the request exists, returns false without
    /// looking again.
    /// </summary>
    public override bool Update()
    {
        if (m_request != null)
            return false;

        m_bundle = ResourceManager.GetLoadedAssetBundle(m_assetBundleName, out m_downloadingError);
        if (m_bundle != null)
        {
            m_request = m_bundle.getAssetBundleRequest(m_assetName, m_type);
            return false;
        }
        else
        {
            return true;
        }
    }

    public override bool IsDone()
    {
        // Return if meeting downloading error.
        if (m_request == null && m_downloadingError != null)
        {
            Debugger.LogError(m_downloadingError);
            return true;
        }
        // Dependencies are only looked at after the main request is done.
        return m_request != null && m_request.isDone && IsDependenceLoadFinish();
    }

    /// <summary>
    /// Takes at most one dependency per call (the first whose bundle is loaded or failed) and
    /// returns false; requests are checked only once the list is empty. E.g. two loaded
    /// dependencies take two calls, and the third call checks their requests.
    /// </summary>
    private bool IsDependenceLoadFinish()
    {
        if (m_dependence != null && m_dependence.Count > 0)
        {
            for (int i = 0; i < m_dependence.Count; i++)
            {
                string bundleName = m_dependence[i];

                AssetBundleInfo info = ResourceManager.GetLoadedAssetBundle(bundleName, out m_downloadingError);

                // A dependency that failed to download is dropped, so the asset load still ends.
                if (info == null && m_downloadingError != null)
                {
                    m_dependence.RemoveAt(i);
                    break;
                }
                if (info != null)
                {
                    AssetBundleRequest req;

                    // The dependency bundle is asked for an asset named like the bundle; a null
                    // request, when its bundle is gone, is not waited on.
                    req = info.getLoadRequest(bundleName);

                    if (req != null)
                    {
                        m_dependenceReq.Add(req);
                        m_assetBundleInfo.Add(info);
                    }
                    m_dependence.RemoveAt(i);

                    break;
                }
            }
            return false;
        }

        if (m_dependenceReq != null)
        {
            for(int i = 0;i<m_dependenceReq.Count ;i++)
            {
                if(!m_dependenceReq[i].isDone)
                {
                    return false;
                }
            }
        }

        // Each dependency bundle counts off its asset, which may unload it.
        unloadDepencence();
        return true;
    }

    private void unloadDepencence()
    {
        if (m_assetBundleInfo != null)
        {
            for (int i = 0; i < m_assetBundleInfo.Count; i++)
            {
                m_assetBundleInfo[i].isDepencenceToUnload();
            }
        }
    }


    public override void Dispose()
    {


    }
}
