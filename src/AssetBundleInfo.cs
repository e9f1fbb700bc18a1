/*
 * Wraps one loaded AssetBundle with a reference count, a cache of assets and async requests keyed
 * by lower-cased name without extension, and a list of the bundle's asset file names not yet
 * loaded. Loads through GetAsset, unload and isDepencenceToUnload count a name off that list via
 * checkCanUnloadAssetBundle. Once the list is empty the bundle is unloaded with Unload(false),
 * which keeps already loaded objects. Names containing "wallrt", or that ResourceManager treats as
 * shared, are never counted off. dispose releases the bundle and drops every cache.
 */
using UnityEngine;
using System.Collections.Generic;

public class AssetBundleInfo
{
    public AssetBundle m_assetBundle;

    public bool isOtherDefencence;      //外部需求

    public bool isDenfencesAndPrefab;   //包含依赖和外部需求

    /// <summary>
    /// Starts at 1 in the constructor and is only raised here; nothing in this class lowers it.
    /// </summary>
    public int m_referencedCount;

    /// <summary>
    /// File names (path cut after the last '/') of bundle assets not yet loaded; an empty list lets
    /// the bundle be unloaded.
    /// </summary>
    private List<string> asset_name_list;

    /// <summary>
    /// Latest asset name asked for, which unload and isDepencenceToUnload act on; GetAsset stores
    /// it as given, getLoadRequest stores it processed.
    /// </summary>
    private string m_assetName;

    private bool m_hadUnload;

    private AssetBundleRequest m_abReq;

    private string m_abReqName;

    /// <summary>
    /// Assets keyed by processed name; m_abrDic holds the matching request, null when the asset
    /// came from GetAsset.
    /// </summary>
    private Dictionary<string, UnityEngine.Object> m_dic = new Dictionary<string, Object>();
    private Dictionary<string, AssetBundleRequest> m_abrDic = new Dictionary<string, AssetBundleRequest>();

    /// <summary>
    /// Reads the bundle's asset names at once, so assetBundle must not be null.
    /// </summary>
    public AssetBundleInfo(AssetBundle assetBundle, bool isOtherDefencence)
    {
        m_hadUnload = false;
        this.isOtherDefencence = isOtherDefencence;
        this.isDenfencesAndPrefab = false;
        m_assetBundle = assetBundle;
        m_referencedCount = 1;
        setAssetNameDic();
    }

    /// <summary>
    /// Matches case-insensitively on the processed name against every asset of type T in the
    /// bundle; e.g. "Hero.prefab" becomes "hero" and matches an object named "Hero". Returns null
    /// after dispose or when the bundle is gone.
    /// </summary>
    public T GetAsset<T>(string assetName) where T : Object
    {
        string proceName = nameProcess(assetName);
        m_assetName = assetName;
        if (m_dic == null)
        {
            return null;
        }
        Object t;
        m_dic.TryGetValue(proceName, out t);
        // An asset cached under this name as another type is passed over, so the search below
        // finds the asked type.
        if (t as T != null)
        {
            return t as T;
        }
        if (m_assetBundle != null)
        {
            // On a cache miss every asset of type T in the bundle is loaded to find one.
            T[] ts = m_assetBundle.LoadAllAssets<T>();
            for (int i = 0; i < ts.Length; i++)
            {
                if (string.Compare(ts[i].name, proceName, true) == 0)
                {
                    t = ts[i];
                    break;
                }
            }

            // A null result is cached too; its null request is not reused (see
            // getAssetBundleRequest), so a later load of the name searches again.
            if (!m_dic.ContainsKey(proceName))
            {
                m_dic.Add(proceName, t);
                m_abrDic.Add(proceName, null);
            }
            // The name is passed as given; checkCanUnloadAssetBundle lower-cases it and matches it
            // with or without an extension.
            checkCanUnloadAssetBundle(assetName);
            return t as T;
        }
        return null;
    }

    public bool hadUnload
    {
        get
        {
            return m_hadUnload;
        }
    }

    /// <summary>
    /// Caches and counts off the last asked asset only if its async request has already finished; a
    /// request still running, or one started here for a new name, leaves the list unchanged.
    /// </summary>
    public void unload()
    {
        if (string.IsNullOrEmpty(m_assetName))
        {
            return;
        }
        string proceName = nameProcess(m_assetName);
        if (m_assetBundle == null || notToUnload(proceName))
        {
            return;
        }
        AssetBundleRequest req = getLoadABRequest(proceName);
        if (req != null)
        {
            if (req.isDone)
            {
                if (!m_dic.ContainsKey(proceName))
                {
                    m_dic.Add(proceName, req.asset);
                    m_abrDic.Add(proceName, req);
                }
                checkCanUnloadAssetBundle(proceName);
            }
        }
    }

    /// <summary>
    /// 作用是如果是由依赖产生的对象，则需要自动添加。让其在unload时有机会卸载
    /// </summary>
    public void isDepencenceToUnload()
    {
        string proceName = nameProcess(m_assetName);
        if (m_assetBundle == null || notToUnload(proceName))
        {
            return;
        }
        AssetBundleRequest req = getLoadABRequest(proceName);
        if (req != null)
        {
            if (req.isDone)
            {
                // Only names marked "canunload" are counted off here, and only once, since a name
                // already cached is skipped.
                if (proceName.Contains("canunload") && !m_dic.ContainsKey(proceName))
                {
                    m_dic.Add(proceName, req.asset);
                    m_abrDic.Add(proceName, req);
                    checkCanUnloadAssetBundle(proceName);
                }
            }
        }
    }

    public AssetBundleRequest getLoadRequest(string assetName)
    {
        // The processed name is kept, so a later unload or isDepencenceToUnload works on this
        // asset.
        m_assetName = nameProcess(assetName);
        if (m_assetBundle == null)
        {
            return null;
        }
        return getLoadABRequest(m_assetName);
    }

    /// <summary>
    /// The last request is cached: the same name gets it back, another name starts its own.
    /// </summary>
    private AssetBundleRequest getLoadABRequest(string assetName)
    {
        if (m_abReq == null || m_abReqName != assetName)
        {
            if (m_assetBundle != null)
            {
                m_abReq = m_assetBundle.LoadAssetAsync(assetName);
                m_abReqName = assetName;
            }
            return m_abReq;
        }
        return m_abReq;
    }

    /// <summary>
    /// 是否可以增加引用计数
    /// </summary>
    /// <returns></returns>
    public bool canAddReferenceCount()
    {
        // Returns true only once, on the first call for a bundle built with isOtherDefencence set.
        if (isOtherDefencence && !isDenfencesAndPrefab)
        {
            isDenfencesAndPrefab = true;
            return true;
        }
        return false;
    }

    /// <summary>
    /// 提供给外部的，可以增加引用计数
    /// </summary>
    public void addBundleInfoReferencedCount()
    {
        m_referencedCount++;
    }

    public void addBundleInfoReferencedCount(int addNum)
    {
        m_referencedCount += addNum;
    }

    //是否可以卸载manifest而不会影响别的资源，例如dependce文件
    //但是如果依赖的wc01又依赖的wc02  这样要卸载file01 02 03 04 05  就无法卸载
    //所以再增加assetbundle中加载的所有的文件
    //此外，dependce卸载前也要一同考虑进
    public bool canResUnload()
    {
        return asset_name_list.Count <= 0;
    }

    public AssetBundleRequest getAssetBundleRequest(string assetName, System.Type type)
    {
        string proceName = nameProcess(assetName);
        // A cached null request (left by GetAsset) is not handed out: the operation would wait
        // for it for ever.
        if (m_abrDic != null && m_abrDic.ContainsKey(proceName) && m_abrDic[proceName] != null)
        {
            return m_abrDic[proceName];
        }
        // Otherwise a new async load starts each call. It throws if the bundle has already been
        // disposed.
        return m_assetBundle.LoadAssetAsync(assetName, type);
    }

    /// <summary>
    /// Lower-cases and cuts at the first '.', keeping any path: "UI/Hero.Big.prefab" becomes
    /// "ui/hero".
    /// </summary>
    private string nameProcess(string orgName)
    {
        string result = orgName.ToLower();
        int index = result.IndexOf(".");
        if (index != -1)
        {
            result = result.Substring(0, index);
        }
        return result;
    }

    /// <summary>
    /// Unload(false) leaves loaded objects alive; afterwards the caches are null, so GetAsset
    /// returns null.
    /// </summary>
    public void dispose()
    {
        if (m_assetBundle != null)
        {
            m_assetBundle.Unload(false);
            m_hadUnload = true;
            m_assetBundle = null;
        }
        if (m_dic != null)
        {
            foreach (KeyValuePair<string, Object> kv in m_dic)
            {
                Object obj = kv.Value;
                obj = null;
            }
        }
        m_abReq = null;
        m_dic = null;
        m_abrDic = null;
        asset_name_list = null;
    }

    private void setAssetNameDic()
    {
        asset_name_list = new List<string>();
        // GetAllAssetNames gives full paths such as "assets/ui/icon.png", of which only "icon.png"
        // is kept.
        string[] all_assets_name = m_assetBundle.GetAllAssetNames();
        for (int i = 0; i < all_assets_name.Length; i++)
        {
            string _assets_name = all_assets_name[i];
            int index = _assets_name.LastIndexOf('/');

            if (index != -1)
            {
                _assets_name = _assets_name.Substring(index + 1);
            }
            asset_name_list.Add(_assets_name);
        }
    }

    /// <summary>
    /// Tries the name as is, then with ".prefab", then with ".png", then any entry whose part
    /// before its last '.' equals the name or the name without "(canunload)"; e.g.
    /// "hero(canunload)" removes "hero.mat". Only the first match is removed, and no match removes
    /// nothing.
    /// </summary>
    private void checkCanUnloadAssetBundle(string assetName)
    {
        assetName = assetName.ToLower();
        if (notToUnload(assetName))
        {
            return;
        }

        string newAssetName = assetName + ".prefab";
        string newPNGAssetName = assetName + ".png";
        if (asset_name_list.Contains(assetName))
        {
            asset_name_list.Remove(assetName);
        }
        else if (asset_name_list.Contains(newAssetName))
        {
            asset_name_list.Remove(newAssetName);
        }
        else if (asset_name_list.Contains(newPNGAssetName))
        {
            asset_name_list.Remove(newPNGAssetName);
        }
        else
        {
            for (int i = 0; i < asset_name_list.Count; i++)
            {
                string content = asset_name_list[i];
                int index = content.LastIndexOf('.');
                if (index != -1)
                {
                    string assetNmae = content.Substring(0, index);
                    if (assetNmae == assetName || assetNmae == assetName.Replace("(canunload)", string.Empty))
                    {
                        asset_name_list.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        // Unload(false) keeps objects already loaded from the bundle usable.
        if (canResUnload() && m_assetBundle != null)
        {
            m_assetBundle.Unload(false);
            m_hadUnload = true;
        }
    }

    /// <summary>
    /// True for names containing "wallrt" or that ResourceManager reports as a shared bundle; such
    /// names are never counted off or unloaded here.
    /// </summary>
    private bool notToUnload(string name)
    {
        if (name.Contains("wallrt") || ResourceManager.isShareAssetBundle(name))
        {
            return true;
        }
        return false;
    }
}
