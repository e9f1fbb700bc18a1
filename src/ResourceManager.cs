/*
 * Loads asset bundles and the assets in them for Lua and C# callers, using a manifest for hashes,
 * variants and dependencies. A request lowercases the name and adds ".assetbundle". It starts the
 * bundle and, when needed, its dependencies through LoadAssetBundleInternal, then queues an
 * operation. Update polls the downloads, moves finished bundles into the loaded table, starts
 * queued bundles as slots free up, and ticks the operations. All state lives in static tables,
 * while coroutines run on the component stored in instance. Reference counts, plus pending counts
 * for bundles not yet loaded, decide when unloading disposes a bundle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using NorneLix;

public class ResourceManager : MonoBehaviour
{
    /// <summary>
    /// Cap on simultaneous downloads in m_downloadingWWWs; with 5 in flight, a new bundle goes to a
    /// waiting queue and starts when Update frees a slot.
    /// </summary>
    private const int MAX_DOWNLOAD_THREADS = 5;

    /// <summary>
    /// Result of LoadAssetBundleInternal; only AddLoading, a download started by that very call,
    /// makes LoadAssetBundle start the dependencies as well.
    /// </summary>
    public enum CurLoadState
    {
        HadLoad,          //已经加载好了
        Loading,          //正在加载
        HadWarting,       //已经在等待队列
        AddWarting,       //添加在等待队列
        AddLoading,       //开始加载
    };

    /// <summary>
    /// Bookkeeping for one in-flight download: the WWW and whether the download was first requested
    /// as a dependence.
    /// </summary>
    class ResourceLoadInfo
    {
        public string abname;
        public bool isOtherDependence;
        public WWW url;
        private bool isDenfencesAndPrefab = false;
        public ResourceLoadInfo(string name, WWW url, bool isDef)
        {
            this.abname = name;
            this.isOtherDependence = isDef;
            this.url = url;
            this.isDenfencesAndPrefab = false;
        }

        /// <summary>
        /// Returns true at most once, and only for a download first started as a dependence, so the
        /// first direct request adds one reference and later direct requests add none.
        /// </summary>
        public bool canAddReferenceCount()
        {
            if (isOtherDependence && !isDenfencesAndPrefab)
            {
                isDenfencesAndPrefab = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Update calls this after it has taken the AssetBundle from the finished download.
        /// </summary>
        public void dispose()
        {
            this.abname = null;
            this.url.Dispose();
            this.url = null;
        }
    };

    /// <summary>
    /// Set in Awake; the static StopAllLoading uses it to stop coroutines and skips that step while
    /// it is null.
    /// </summary>
    public static ResourceManager instance;
    /// <summary>
    /// Reused every frame by Update to collect finished keys, because a Dictionary cannot be
    /// changed while it is being enumerated.
    /// </summary>
    private List<string> keysToRemove = new List<string>();
    public ResourceManager() { }

    /// <summary>
    /// Null until set through AssetBundleManifestObject; the load coroutines call Initialize when
    /// they find it null, and UnloadAllLoadedAB resets it.
    /// </summary>
    static AssetBundleManifest m_assetBundleManifest = null;
    /// <summary>
    /// Ordered preference list for RemapVariantName; an earlier entry wins.
    /// </summary>
    static string[] m_variants = new string[] { };

    // Loaded assetBundle contains the references count which can be used to
    // unload dependent assetBundles automatically.
    static Dictionary<string, AssetBundleInfo> m_loadedAssetBundles = new Dictionary<string, AssetBundleInfo>();
    /// <summary>
    /// Downloads in flight, keyed by the bundle name with its suffix; entries are only added while
    /// fewer than MAX_DOWNLOAD_THREADS are present.
    /// </summary>
    static Dictionary<string, ResourceLoadInfo> m_downloadingWWWs = new Dictionary<string, ResourceLoadInfo>();
    /// <summary>
    /// Download errors by bundle name, kept until StopAllLoading, so later lookups of that bundle
    /// return null along with the error.
    /// </summary>
    static Dictionary<string, string> m_downloadingErrors = new Dictionary<string, string>();
    /// <summary>
    /// Operations ticked by Update; each one is dropped once its Update returns false.
    /// </summary>
    static List<AssetBundleOperation> m_inProgressOperations = new List<AssetBundleOperation>();
    /// <summary>
    /// Cache of remapped dependency lists, filled by getDependences and cleared for a bundle by
    /// UnloadDependencies.
    /// </summary>
    static Dictionary<string, string[]> m_dependencies = new Dictionary<string, string[]>();

    /// <summary>
    /// Dependences waiting for a download slot; LoadNext serves them in order and before
    /// m_waitingLoadPrefabNames.
    /// </summary>
    static List<string> m_waitingLoadDenfenceNames = new List<string>();
    /// <summary>
    /// Other bundles waiting for a slot; the value is 1 for a prefab load and 0 otherwise, so
    /// LoadNext can restart the load the same way.
    /// </summary>
    static Dictionary<string, int> m_waitingLoadPrefabNames = new Dictionary<string, int>();
    /// <summary>
    /// References requested while a bundle was still downloading or waiting; they are added to its
    /// AssetBundleInfo when it lands.
    /// </summary>
    static Dictionary<string, int> m_dependencesReferencedCount = new Dictionary<string, int>();

    private string errorTips = "can't find assetName:{0}, abname:{1}";

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
    }

    // Variants which is used to define the active variants.
    public static string[] Variants
    {
        get { return m_variants; }
        set { m_variants = value; }
    }

    // AssetBundleManifest object which can be used to load the dependecies and check suitable assetBundle variants.
    public static AssetBundleManifest AssetBundleManifestObject
    {
        set { m_assetBundleManifest = value; }
    }

    /// <summary>
    /// Returns a bundle only when it and its cached dependencies are loaded. Example: a.assetbundle
    /// depends on b and c; b is loaded and c is still downloading, so the result is null until
    /// Update adds c. A missing dependency that is neither downloading nor queued as a dependence
    /// is started here, so a later call can find it.
    /// </summary>
    public static AssetBundleInfo GetLoadedAssetBundle(string assetBundleName, out string error)
    {
        if (m_downloadingErrors.TryGetValue(assetBundleName, out error))
        {
            return null;
        }

        AssetBundleInfo bundle = null;
        if (!m_loadedAssetBundles.TryGetValue(assetBundleName, out bundle))
        {
            return null;
        }
        string[] dependencies;
        if (!m_dependencies.TryGetValue(assetBundleName, out dependencies))
        {
            return bundle;
        }
        // Make sure all dependencies are loaded
        foreach (var dependency in dependencies)
        {
            // A failed dependency ends the check and returns the bundle with error set, so callers
            // do not wait on a download that will not finish.
            if (m_downloadingErrors.TryGetValue(dependency, out error))
            {
                return bundle;
            }
            AssetBundleInfo dependBundle;
            if (!m_loadedAssetBundles.TryGetValue(dependency, out dependBundle))
            {
                if (!m_downloadingWWWs.ContainsKey(dependency) && !m_waitingLoadDenfenceNames.Contains(dependency))
                {
                    LoadAssetBundleInternal(dependency, true, false, false);
                }
                return null;
            }
        }
        return bundle;
    }

    /// <summary>
    /// Same lookup as GetLoadedAssetBundle but without the dependency check; the reference-counting
    /// and unload paths use it.
    /// </summary>
    public static AssetBundleInfo GetLoadedAssetBundleIgnoreDenpendence(string assetBundleName, out string error)
    {
        if (m_downloadingErrors.TryGetValue(assetBundleName, out error))
            return null;

        AssetBundleInfo bundle = null;
        if (!m_loadedAssetBundles.TryGetValue(assetBundleName, out bundle))
        {
            return null;
        }

        return bundle;
    }

    // Load AssetBundleManifest.
    public static AssetBundleManifestOperation Initialize(string manifestAssetBundleName)
    {
        // The manifest bundle is requested with isLoadABManifest true, so its name is not remapped
        // and it is fetched with a plain WWW, since no manifest exists yet to supply a hash.
        LoadAssetBundle(manifestAssetBundleName, true);
        var operation = new AssetBundleManifestOperation(manifestAssetBundleName, "AssetBundleManifest", typeof(AssetBundleManifest));
        m_inProgressOperations.Add(operation);
        return operation;
    }

    // Get loaded AssetBundle, only return vaild object when all the dependencies are downloaded successfully.
    protected static AssetBundleAssetOperation LoadAssetAsync(string assetBundleName, string assetName, System.Type type, bool isPrefab)
    {
        // Without the manifest there are no hashes or dependency lists, so the request is refused
        // with a log and null, and OnLoadAsset then ends without calling back.
        if (m_assetBundleManifest == null)
        {
            Debugger.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
            return null;
        }

        // Load asset from assetBundle.
        AssetBundleAssetOperation operation;
        // Starts the bundle, along with its dependencies if this call began the download, and
        // passes the dependency names to the operation.
        var dependences = LoadAssetBundle(assetBundleName, false, isPrefab);
        operation = new AssetBundleLoadAssetOperation(assetBundleName, assetName, type);
        operation.setDependence(dependences);
        m_inProgressOperations.Add(operation);
        return operation;
    }

    public static AssetBudleSceneOperation LoadSceneAssetAsync(string assetBundleName)
    {
        if (m_assetBundleManifest == null)
        {
            Debugger.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
            return null;
        }
        AssetBudleSceneOperation operation = null;
        LoadAssetBundle(assetBundleName);
        operation = new AssetBudleSceneOperation(assetBundleName);
        m_inProgressOperations.Add(operation);
        return operation;
    }

    /// <summary>
    /// Takes a base name and builds the key itself, lowercased with .assetbundle added. Removing
    /// the key from both waiting queues keeps a queued load from ever starting; an in-flight
    /// download is left running.
    /// </summary>
    public static void UnloadAssetBundle(string assetBundleName)
    {
        assetBundleName = assetBundleName.ToLower() + ".assetbundle";
        m_waitingLoadDenfenceNames.Remove(assetBundleName);
        m_waitingLoadPrefabNames.Remove(assetBundleName);

        UnloadAssetBundleInternal(assetBundleName);
        UnloadDependencies(assetBundleName);
    }

    /// <summary>
    /// Cancels pending work but keeps loaded bundles. It stops every coroutine on instance, so
    /// callers waiting on a LoadAsset method get no callback. It also disposes and forgets
    /// in-flight downloads and clears operations, queues, recorded errors and pending reference
    /// counts.
    /// </summary>
    public static void StopAllLoading()
    {
        if (instance != null)
        {
            instance.StopAllCoroutines();
        }

        foreach (var item in m_downloadingWWWs)
        {
            item.Value.url.Dispose();
        }
        m_downloadingWWWs.Clear();

        int index = 0;
        int maxCout = m_inProgressOperations.Count;
        AssetBundleOperation operation;
        for (; index < maxCout; index++)
        {
            operation = m_inProgressOperations[index];
            if (operation != null)
            {
                operation = null;
            }
        }
        m_inProgressOperations.Clear();

        m_waitingLoadDenfenceNames.Clear();
        m_waitingLoadPrefabNames.Clear();
        m_downloadingErrors.Clear();
        m_dependencesReferencedCount.Clear();
    }

    /// <summary>
    /// Clearing the manifest makes the next load coroutine call Initialize again before it loads
    /// anything.
    /// </summary>
    public static void UnloadAllLoadedAB()
    {
        StopAllLoading();
        foreach (var item in m_loadedAssetBundles)
        {
            if (item.Value != null)
            {
                item.Value.dispose();
            }
        }
        m_loadedAssetBundles.Clear();
        m_dependencies.Clear();
        m_assetBundleManifest = null;
        m_dependencesReferencedCount.Clear();

        Resources.UnloadUnusedAssets();
    }

    // Load AssetBundle and its dependencies.
    protected static string[] LoadAssetBundle(string assetBundleName, bool isLoadABManifest = false, bool isPrefab = false)
    {
        // The manifest bundle's name is used as given; any other name may be swapped for a
        // preferred variant before any table lookup.
        if (!isLoadABManifest )
        {
            assetBundleName = RemapVariantName(assetBundleName);
        }

        CurLoadState state = LoadAssetBundleInternal(assetBundleName, false, isLoadABManifest, isPrefab);
        string[] dependences = null;
        // Dependencies start only when this call began the bundle's download; for a bundle already
        // loaded, downloading or queued, the list is only fetched. A queued prefab bundle gets its
        // dependencies later, when LoadNext calls LoadAssetBundle and the download actually
        // starts.
        if (needLoadDependencies(state) && !isLoadABManifest)
        {
            dependences = LoadDependencies(assetBundleName);
        }
        else
        {
            dependences = getDependences(assetBundleName);
        }

        return dependences;
    }

    private static bool needLoadDependencies(CurLoadState state)
    {
        return state == CurLoadState.AddLoading;
    }

    /// <summary>
    /// Counts a reference for a bundle not loaded yet; checkToAddDeferenceCount moves it onto the
    /// AssetBundleInfo when the download finishes.
    /// </summary>
    private static void addDependenceReferenceCount(string assetBundleName)
    {
        if (m_dependencesReferencedCount.ContainsKey(assetBundleName))
        {
            m_dependencesReferencedCount[assetBundleName] += 1;
        }
        else
        {
            m_dependencesReferencedCount[assetBundleName] = 1;
        }
    }

    // Where we actually call WWW to download the assetBundle.
    protected static CurLoadState LoadAssetBundleInternal(string assetBundleName, bool isDependence, bool isLoadABManifest, bool isPrefab)
    {
        // Checks run in a fixed order: loaded, downloading, waiting, slot cap, then a new
        // download. A bundle is therefore never downloaded twice at once or queued twice.
        // Dependence requests add a reference in the first three cases. A direct request adds one
        // for a loaded or downloading bundle only if canAddReferenceCount allows it, and none for
        // a queued bundle.
        AssetBundleInfo bundle = null;
        // Already Loaded.
        if (m_loadedAssetBundles.TryGetValue(assetBundleName, out bundle))
        {
            if (isDependence || bundle.canAddReferenceCount())
            {
                bundle.addBundleInfoReferencedCount();
            }
            return CurLoadState.HadLoad;
        }

        if (m_downloadingWWWs.ContainsKey(assetBundleName))
        {
            ResourceLoadInfo info = m_downloadingWWWs[assetBundleName];
            if (isDependence || info.canAddReferenceCount())
            {
                addDependenceReferenceCount(assetBundleName);
            }
            return CurLoadState.Loading;
        }

        if (m_waitingLoadDenfenceNames.Contains(assetBundleName) || m_waitingLoadPrefabNames.ContainsKey(assetBundleName))
        {
            if (isDependence)
            {
                addDependenceReferenceCount(assetBundleName);
            }
            return CurLoadState.HadWarting;
        }

        // Example: with 5 downloads running, a dependence goes to the end of
        // m_waitingLoadDenfenceNames and any other bundle goes into m_waitingLoadPrefabNames, and
        // AddWarting is returned.
        if (m_downloadingWWWs.Count >= MAX_DOWNLOAD_THREADS)
        {
            if(isDependence)
                m_waitingLoadDenfenceNames.Add(assetBundleName);
            else
                m_waitingLoadPrefabNames.Add(assetBundleName, isPrefab ? 1 : 0);
            return CurLoadState.AddWarting;
        }

        string url = null;
        WWW download = null;
        url = Util.AssetsPath(assetBundleName);
        if (isLoadABManifest || isPrefab)
        {
            download = new WWW(url);
        }
        else
        {
            download = WWW.LoadFromCacheOrDownload(url, m_assetBundleManifest.GetAssetBundleHash(assetBundleName), 0);
        }
        m_downloadingWWWs.Add(assetBundleName, new ResourceLoadInfo(assetBundleName, download, isDependence));

        return CurLoadState.AddLoading;
    }

    // Where get dependecies and load them all.
    protected static string[] LoadDependencies(string assetBundleName)
    {
        if (m_assetBundleManifest == null)
        {
            Debugger.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
            return null;
        }

        // Get dependecies from the AssetBundleManifest object..
        var dependencies = getDependences(assetBundleName);

        if (dependencies != null)
        {
            int num = dependencies.Length;
            for (int index = 0; index < num; index++)
            {
                // A loaded dependency flagged hadUnload is dropped first, so the next line
                // downloads it again instead of counting a reference on the released bundle.
                checkDependenceIsNotRelease(dependencies[index]);
                LoadAssetBundleInternal(dependencies[index], true, false, false);
            }
        }
        return dependencies;
    }

    private static void checkDependenceIsNotRelease(string abname)
    {
        string error;
        AssetBundleInfo bundle = GetLoadedAssetBundleIgnoreDenpendence(abname, out error);
        // Shared bundles are kept even when flagged, as in UnloadAssetBundleInternal, which also
        // leaves them in place.
        if (bundle != null && m_loadedAssetBundles.ContainsKey(abname) && bundle.hadUnload && !isShareAssetBundle(abname))
        {
            bundle.dispose();
            m_loadedAssetBundles.Remove(abname);
        }
    }

    /// <summary>
    /// Asks the manifest once per bundle and caches the remapped list. A bundle with no
    /// dependencies gets null and nothing is cached, so the manifest is asked again next time; null
    /// also comes back while the manifest is missing.
    /// </summary>
    private static string[] getDependences(string assetBundleName)
    {
        if (m_assetBundleManifest == null)
        {
            return null;
        }
        string[] dependencies;
        if (!m_dependencies.TryGetValue(assetBundleName, out dependencies))
        {
            dependencies = m_assetBundleManifest.GetAllDependencies(assetBundleName);
            if (dependencies.Length == 0)
            {
                return null;
            }

            int num = dependencies.Length;
            for (int index = 0; index < num; index++)
            {
                dependencies[index] = RemapVariantName(dependencies[index]);
            }
            // Record and load all dependencies.
            m_dependencies.Add(assetBundleName, dependencies);
        }
        return dependencies;
    }

    /// <summary>
    /// Drops one reference. At zero a shared bundle stays in m_loadedAssetBundles, while any other
    /// is disposed and removed; a name that is not loaded or has a recorded error is ignored.
    /// </summary>
    protected static void UnloadAssetBundleInternal(string assetBundleName)
    {
        string error;

        var bundle = GetLoadedAssetBundleIgnoreDenpendence(assetBundleName, out error);
        if (bundle == null) return;

        if (--bundle.m_referencedCount == 0)
        {
            if (isShareAssetBundle(assetBundleName))
            {
                return; //share bundle
            }
            bundle.dispose();
            bundle = null;
            m_loadedAssetBundles.Remove(assetBundleName);
        }
    }

    /// <summary>
    /// Matches by substring on the lowercased name against a fixed list, so any bundle whose name
    /// contains one of these strings counts as shared.
    /// </summary>
    public static bool isShareAssetBundle(string abname)
    {
        string str = abname.ToLower();
        return str.Contains("shared_etc") || str.Contains("shared_rgb")
            || str.Contains("microsoftyahei") || str.Contains("fzzhunyuan-m02s")
            || str.Contains("fzcuyuan-m03s") || str.Contains("fzy3jw")
            || str.Contains("fzy4jw");
    }

    /// <summary>
    /// Releases one reference on each cached dependency, then forgets the list, so the next load of
    /// the bundle reads the manifest again.
    /// </summary>
    protected static void UnloadDependencies(string assetBundleName)
    {
        string[] dependencies = null;
        if (!m_dependencies.TryGetValue(assetBundleName, out dependencies))
            return;

        // Loop dependencies.
        foreach (var dependency in dependencies)
        {
            UnloadAssetBundleInternal(dependency);
        }

        m_dependencies.Remove(assetBundleName);
    }

    // We likely need to request the ab that is variants.
    protected static string RemapVariantName(string assetBundleName)
    {
        if (m_assetBundleManifest == null)
        {
            Debugger.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
            return assetBundleName;
        }
        string[] bundlesWithVariant = m_assetBundleManifest.GetAllAssetBundlesWithVariant();

        // If the asset bundle doesn't have variant, simply return.
        if (System.Array.IndexOf(bundlesWithVariant, assetBundleName) < 0)
            return assetBundleName;

        // Among bundles with the same text before the first dot, picks the one whose variant comes
        // earliest in m_variants. Example: with m_variants {"hd","sd"} and variant bundles ui.sd
        // and ui.hd, a request for ui.sd maps to ui.hd at index 0. With no candidate in
        // m_variants, the name comes back unchanged.
        string[] split = assetBundleName.Split('.');

        int bestFit = int.MaxValue;
        int bestFitIndex = -1;
        // Loop all the assetBundles with variant to find the best fit variant assetBundle.
        for (int i = 0; i < bundlesWithVariant.Length; i++)
        {
            string[] curSplit = bundlesWithVariant[i].Split('.');
            if (curSplit[0] != split[0])
                continue;

            int found = System.Array.IndexOf(m_variants, curSplit[1]);
            if (found != -1 && found < bestFit)
            {
                bestFit = found;
                bestFitIndex = i;
            }
        }

        if (bestFitIndex != -1)
        {
            return bundlesWithVariant[bestFitIndex];
        }
        else
        {
            return assetBundleName;
        }
    }

    #region 外部接口

    //卸载资源
    public void UnloadAsset(string assetBundleName)
    {
        UnloadAssetBundle(assetBundleName);
    }

    /// <summary>
    /// Adds the suffix but does not lowercase, so the name must already match the lowercase keys
    /// built elsewhere. Calls unload on each loaded dependency without changing reference counts or
    /// the loaded table.
    /// </summary>
    public void unloadAssetDependences(string assetBundleName)
    {
        assetBundleName = assetBundleName + ".assetbundle";
        string[] dependencies = getDependences(assetBundleName);
        if (dependencies != null && dependencies.Length > 0)
        {
            int num = dependencies.Length;
            int index = 0;
            string error;
            AssetBundleInfo bundle;
            for (; index < num; index++)
            {
                bundle = GetLoadedAssetBundleIgnoreDenpendence(dependencies[index], out error);
                if (bundle != null)
                {
                    bundle.unload();
                }
            }
        }
    }

    /// <summary>
    /// False when the bundle is not loaded or has a recorded error; otherwise the bundle's own
    /// canResUnload decides.
    /// </summary>
    public bool checkResoureCanUnload(string assetBundleName)
    {
        assetBundleName = assetBundleName.ToLower() + ".assetbundle";
        string error;
        AssetBundleInfo bundle = GetLoadedAssetBundleIgnoreDenpendence(assetBundleName, out error);
        if (bundle == null)
            return false;

        return bundle.canResUnload();
    }

    /// <summary>
    /// Takes the handle from a LoadAsset method; null is ignored, since those methods return null
    /// when they answered from an already loaded bundle.
    /// </summary>
    public void StopLoading(Coroutine coroutine)
    {
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
    }

    /// <summary>
    /// The suffix each wrapper passes only decides whether the load is a prefab load, by comparison
    /// with .prefab.
    /// </summary>
    public Coroutine LoadAssetGo(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<GameObject>(assetname, func, abname, ".prefab");
    }

    public Coroutine LoadAssetPng(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<Texture2D>(assetname, func, abname, ".png");
    }

    public Coroutine LoadAssetTga(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<Texture2D>(assetname, func, abname, ".tga");
    }

    public Coroutine LoadAssetSprite(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<Sprite>(assetname, func, abname, ".png");
    }

    public Coroutine LoadAssetAudioClip(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<AudioClip>(assetname, func, abname, ".mp3||.ogg");
    }

    public Coroutine LoadAssetAnimationClip(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<AnimationClip>(assetname, func, abname, ".anim");
    }

    /// <summary>
    /// Scene loads have no synchronous shortcut and always start a coroutine; the callback receives
    /// the full bundle name, .assetbundle included.
    /// </summary>
    public Coroutine LoadAssetScene(string abname, LuaFunction func)
    {
        return StartCoroutine(OnLoadSceneAsset(abname, func));
    }

    public Coroutine LoadAssetLightMap(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<LightMapAsset>(assetname, func, abname, ".asset");
    }

    public Coroutine LoadAssetStringHolder(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<StringHolder>(assetname, func, abname, ".asset");
    }

    public Coroutine LoadAssetAniCtrl(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<RuntimeAnimatorController>(assetname, func, abname, ".controller");
    }

    public Coroutine LoadAssetAniOverrideCtrl(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<AnimatorOverrideController>(assetname, func, abname, ".overrideController");
    }

    public Coroutine LoadAssetTextAs(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<TextAsset>(assetname, func, abname, ".txt");
    }

    public Coroutine LoadAssetTextAs(string assetname, Action<TextAsset> func, string abname = null)
    {
        return LoadAsset<TextAsset>(assetname, func, abname, ".bytes");
    }

    public Coroutine LoadAssetFont(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<Font>(assetname, func, abname, ".TTF");
    }

    public Coroutine LoadAssetMaterial(string assetname, LuaFunction func, string abname = null)
    {
        return LoadAsset<Material>(assetname, func, abname, ".mat");
    }

    /// <summary>
    /// Returns null until the bundle and every cached dependency are loaded; a missing dependency
    /// may be started as a side effect.
    /// </summary>
    public GameObject GetLoadedAssetGO(string assetname, string abname = null)
    {
        return GetLoadedAsset<GameObject>(assetname, abname, ".prefab");
    }

    public Texture2D GetLoadedAssetPng(string assetname, string abname = null)
    {
        return GetLoadedAsset<Texture2D>(assetname, abname, ".png");
    }

    public Texture2D GetLoadedAssetTga(string assetname, string abname = null)
    {
        return GetLoadedAsset<Texture2D>(assetname, abname, ".tga");
    }

    public Sprite GetLoadedAssetSprite(string assetname, string abname = null)
    {
        return GetLoadedAsset<Sprite>(assetname, abname, ".png");
    }

    public Material GetLoadedAssetMaterial(string assetname, LuaFunction func, string abname = null)
    {
        return GetLoadedAsset<Material>(assetname, abname, ".mat");
    }

    public AudioClip GetLoadedAssetAudioClip(string assetname, string abname = null)
    {
        return GetLoadedAsset<AudioClip>(assetname, abname, ".mp3");
    }

    public AnimationClip GetLoadedAssetAnimationClip(string assetname, string abname = null)
    {
        return GetLoadedAsset<AnimationClip>(assetname, abname, ".anim");
    }

    #endregion

    #region 内部具体操作的实现

    /// <summary>
    /// Answers at once and returns null when the asset is already loaded and func is set; otherwise
    /// a coroutine starts, even when func is null. Example: LoadAssetGo("Hero", f) uses the bundle
    /// hero.assetbundle with isPrefab true.
    /// </summary>
    protected Coroutine LoadAsset<T>(string assetname, LuaFunction func, string abname = null, string suffix = null) where T : UnityEngine.Object
    {
        if (string.IsNullOrEmpty(abname))
            abname = assetname;
        abname = abname.ToLower();
        T obj = GetLoadedAsset<T>(assetname, abname, suffix);
        if (obj != null && func != null)
        {
            Lua.Inst.CallFunctionWithoutRet(func, obj);
            return null;
        }

        bool isPrefab = suffix != null && suffix.Equals(".prefab");
        return StartCoroutine(OnLoadAsset<T>(abname, assetname, func, isPrefab));
    }

    /// <summary>
    /// Same flow as the Lua version, but the callback is a C# delegate and a failed load is not
    /// retried.
    /// </summary>
    protected Coroutine LoadAsset<T>(string assetname, Action<T> func, string abname = null, string suffix = null) where T : UnityEngine.Object
    {
        if (string.IsNullOrEmpty(abname))
            abname = assetname;
        abname = abname.ToLower();
        T obj = GetLoadedAsset<T>(assetname, abname, suffix);
        if (obj != null && func != null)
        {
            func(obj);
            return null;
        }

        bool isPrefab = suffix != null && suffix.Equals(".prefab");
        return StartCoroutine(OnLoadAsset<T>(abname, assetname, func, isPrefab));
    }

    protected T onLoadAssetinEditor<T>(string abName, string assetName, string suffix) where T : UnityEngine.Object
    {
        return null;
    }

    protected void onLoadAssetinEditor<T>(string abName, string assetName, LuaFunction func, string suffix) where T : UnityEngine.Object
    {
        T obj = onLoadAssetinEditor<T>(abName, assetName, suffix);
        if(func != null)
            Lua.Inst.CallFunctionWithoutRet(func, obj);
    }

    protected void onLoadAssetinEditor<T>(string abName, string assetName, Action<T> func, string suffix) where T : UnityEngine.Object
    {
        T obj = onLoadAssetinEditor<T>(abName, assetName, suffix);
        if (func != null)
            func(obj);
    }

    //gameobject/audioclip/material
    //公用LoadAsset函数，OnLoadPrefab,OnLoadAudioClip需要把gameobject和audioclip转交给LuaFunc处理
    //LuaFunc回调的是对应的prefab和audioclip
    private IEnumerator OnLoadAsset<T>(string abname, string assetName, LuaFunction func, bool isPrefab) where T : UnityEngine.Object
    {
        // Loads the manifest first when needed and waits for it; if it is still missing
        // afterwards, LoadAssetAsync returns null and the coroutine ends without calling func.
        if (m_assetBundleManifest == null)
        {
            AssetBundleManifestOperation mainRequest = Initialize(AppConst.GetMainABManifestName());
            if (mainRequest != null)
            {
                yield return StartCoroutine(mainRequest);
            }
        }

        string abName = abname.ToLower() + ".assetbundle";
        AssetBundleAssetOperation request = LoadAssetAsync(abName, assetName, typeof(T), isPrefab);
        if (request == null)
            yield break;

        yield return StartCoroutine(request);
        T obj = request.GetAsset<T>();
        if (obj == null)
        {
            Debugger.LogError(string.Format(errorTips, assetName, abname));
            // Retries are counted per bundle key in errorLoadAgainCount. Trace: failures set the
            // count to 1, 2 and 3, each starting a new attempt; the fourth failure sees 3, calls
            // func with null and clears the entry, so four attempts are made in all.
            if (errorLoadAgainCount.ContainsKey(abName))
            {
                int count = errorLoadAgainCount[abName];
                if (count > 2)//3次预截断
                {
                    if (func != null) Lua.Inst.CallFunctionWithoutRet(func, obj);
                    errorLoadAgainCount.Remove(abName);
                }
                else
                {
                    errorLoadAgainCount[abName] = count + 1;
                    loadErroAndContinueLoad<T>(abname, assetName, func, isPrefab);
                }
            }
            else
            {
                errorLoadAgainCount[abName] = 1;
                loadErroAndContinueLoad<T>(abname, assetName, func, isPrefab);
            }
            
        }
        else
        {
            if (func != null) Lua.Inst.CallFunctionWithoutRet(func, obj);
        }
    }

    /// <summary>
    /// Failed-load retry counts keyed by bundle name with .assetbundle; static, so every instance
    /// shares them.
    /// </summary>
    static Dictionary<string, int> errorLoadAgainCount = new Dictionary<string, int>();
    /// <summary>
    /// Removes any m_loadedAssetBundles entry under the name given and starts OnLoadAsset again as
    /// a new coroutine, which the handle returned to the first caller does not control.
    /// </summary>
    private void loadErroAndContinueLoad<T>(string abname, string assetName, LuaFunction func, bool isPrefab) where T : UnityEngine.Object
    {
        if (m_loadedAssetBundles.ContainsKey(abname))
        {
            AssetBundleInfo info = m_loadedAssetBundles[abname];
            info.dispose();
            m_loadedAssetBundles.Remove(abname);
        }
        StartCoroutine(OnLoadAsset<T>(abname, assetName, func, isPrefab));
    }

    /// <summary>
    /// Single attempt: a missing asset is logged and func still gets null, so the caller always
    /// hears back unless the manifest cannot be loaded.
    /// </summary>
    private IEnumerator OnLoadAsset<T>(string abname, string assetName, Action<T> func, bool isPrefab) where T : UnityEngine.Object
    {
        if (m_assetBundleManifest == null)
        {
            AssetBundleManifestOperation mainRequest = Initialize(AppConst.GetMainABManifestName());
            if (mainRequest != null)
            {
                yield return StartCoroutine(mainRequest);
            }
        }

        string abName = abname.ToLower() + ".assetbundle";
        AssetBundleAssetOperation request = LoadAssetAsync(abName, assetName, typeof(T), isPrefab);
        if (request == null)
            yield break;

        yield return StartCoroutine(request);
        T obj = request.GetAsset<T>();
        if (obj == null)
        {
            Debugger.LogError(string.Format(errorTips, assetName, abname));
        }
        if (func != null) func(obj);
    }

    IEnumerator OnLoadSceneAsset(string abname, LuaFunction func)
    {
        if (m_assetBundleManifest == null)
        {
            AssetBundleManifestOperation mainRequest = Initialize(AppConst.GetMainABManifestName());
            if (mainRequest != null)
            {
                yield return StartCoroutine(mainRequest);
            }
        }

        string abName = abname.ToLower() + ".assetbundle";
        AssetBudleSceneOperation request = LoadSceneAssetAsync(abName);
        if (request == null)
            yield break;

        yield return StartCoroutine(request);
        if (func != null) Lua.Inst.CallFunctionWithoutRet(func, abName);
    }

    /// <summary>
    /// Finds the asset by name in the bundle keyed by assetBundleName, or by assetName when none is
    /// given; null while the bundle or a dependency is not loaded.
    /// </summary>
    protected T GetLoadedAsset<T>(string assetName, string assetBundleName = null, string suffix = null) where T : UnityEngine.Object
    {
        if (string.IsNullOrEmpty(assetBundleName))
            assetBundleName = assetName;
        assetBundleName = assetBundleName.ToLower();

        string error;
        var bundle = GetLoadedAssetBundle(assetBundleName + ".assetbundle", out error);
        if (bundle != null)
        {
            return bundle.GetAsset<T>(assetName);
        }
        return null;
    }

    /// <summary>
    /// Starts at most one queued bundle per call: the first waiting dependence if any, otherwise
    /// the first entry the dictionary enumerates, through LoadAssetBundle so that its variant and
    /// dependencies are handled.
    /// </summary>
    private void LoadNext()
    {
        if (m_waitingLoadDenfenceNames.Count > 0)
        {
            string name = m_waitingLoadDenfenceNames[0];
            m_waitingLoadDenfenceNames.RemoveAt(0);
            LoadAssetBundleInternal(name, true, false, false);
        }
        else if (m_waitingLoadPrefabNames.Count > 0)
        {
            var item = m_waitingLoadPrefabNames.First<KeyValuePair<string, int>>();
            m_waitingLoadPrefabNames.Remove(item.Key);
            LoadAssetBundle(item.Key, false, item.Value == 1);
        }
    }

    /// <summary>
    /// Moves the pending count for abname onto the new AssetBundleInfo and clears it, so a
    /// reference taken while the bundle was downloading is neither lost nor added twice.
    /// </summary>
    private static void checkToAddDeferenceCount(AssetBundleInfo abInfo, string abname)
    {
        //some dependence load when preload, some load when assets create, Guarantee the reference count is correct
        if (m_dependencesReferencedCount.ContainsKey(abname))
        {
            int count = m_dependencesReferencedCount[abname];
            abInfo.addBundleInfoReferencedCount(count);
            m_dependencesReferencedCount.Remove(abname);
        }
    }

    /// <summary>
    /// Each frame settles finished downloads, starts queued ones, then ticks operations; in this
    /// order an operation can already see a bundle that landed this frame.
    /// </summary>
    void Update()
    {
        keysToRemove.Clear();
        foreach (var keyValue in m_downloadingWWWs)
        {
            ResourceLoadInfo loadInfo = keyValue.Value;
            WWW download = loadInfo.url;
            // If downloading fails.
            if (download.error != null)
            {
                // The error is checked before isDone because a failed download also reports done;
                // only the first error recorded for a name is kept.
                if(!m_downloadingErrors.ContainsKey(keyValue.Key))
                    m_downloadingErrors.Add(keyValue.Key,  download.error);
                keysToRemove.Add(keyValue.Key);
                continue;
            }

            // If downloading succeeds.
            if(download.isDone)
            {
                AssetBundleInfo abInfo = new AssetBundleInfo(download.assetBundle, loadInfo.isOtherDependence);
                m_loadedAssetBundles.Add(keyValue.Key, abInfo);
                checkToAddDeferenceCount(abInfo, keyValue.Key);
                keysToRemove.Add(keyValue.Key);
            }
        }

        // remove the finished WWW.
        for (int i = 0; i < keysToRemove.Count; i++)
        {
            ResourceLoadInfo loadInfoTemp = m_downloadingWWWs[keysToRemove[i]];
            m_downloadingWWWs.Remove(keysToRemove[i]);
            loadInfoTemp.dispose();
            loadInfoTemp = null;

            // One queued load starts per finished download, so each freed slot is refilled at
            // once.
            LoadNext();            
        }

        // Update all in progress operations
        for (int i = 0; i < m_inProgressOperations.Count; )
        {
            // i advances only when the operation stays, because RemoveAt shifts the next operation
            // into slot i.
            if (!m_inProgressOperations[i].Update())
            {
                m_inProgressOperations.RemoveAt(i);
            }
            else
                i++;
        }
    }

    #endregion
}
