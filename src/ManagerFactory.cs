/*
 * Holds a lazily created singleton that wires up runtime services on a root game object and passes
 * frame updates on to Lua, the network manager and the timer manager. RootGameObject must be set
 * before Setup runs, because Setup fetches or adds the loader, login and resource components there
 * and then starts Lua. The m_isSetUp flag lets Setup and Clear each run only once in turn. The
 * update methods assume Setup has run. Static fields also keep Lua file bytes, a file-version
 * table and a URL prefix handed in through the Init methods.
 */
using UnityEngine;
using System.Collections.Generic;
using NorneLix;


public class ManagerFactory
{
	
	// singleton instance
	private static ManagerFactory mInstance;
	
	// current root game object
	private GameObject mRootGameObject;
	
	// level loader
	private static LevelLoader mLevelLoader;
	
	//WWW loader
	private static WWWLoader mWWWLoader;
	
	private static LoginUtil  mLoginUtil;
	
	private static Lua lua;
	
	//network manager
	private static NetworkManager mNetworkManager;
	
	//on applicationpause function
	private static LuaFunction m_OnApplicationPauseFunc;

    private static string url_prefix = string.Empty;

    private static Dictionary<string, byte[]> luaDic;

    private static Dictionary<string, string> filesVerDic;

	/// <summary>
	/// The flag is static, so the set-up state is shared and repeated Setup or Clear calls do
	/// nothing.
	/// </summary>
	protected static bool m_isSetUp = false;

	public static ManagerFactory Instance
	{
		get
		{
			if (mInstance == null)
			{
				mInstance = new ManagerFactory();
			}
			return mInstance;
		}
	}

	public GameObject RootGameObject
	{
		get{return mRootGameObject;}
		set{mRootGameObject = value;}
	}

	public void Setup()
	{
		if(m_isSetUp) return;
		
		// The Android proxy is initialised on every platform except the Windows editor.
		if(Application.platform!= RuntimePlatform.WindowsEditor)
		{
		    AndroidProxy.init();
		}
		
		//level loader
		mLevelLoader = mRootGameObject.GetComponent<LevelLoader>();
		// Each component is reused if it is already on the root, so a second Setup after Clear
		// does not add duplicates.
		if (null == mLevelLoader)
		{
			mLevelLoader = mRootGameObject.AddComponent<LevelLoader>();
		}
		
		// Www loader
		mWWWLoader = mRootGameObject.GetComponent<WWWLoader>();
		if(null == mWWWLoader)
		{
			mWWWLoader = mRootGameObject.AddComponent<WWWLoader>();
		}
		
		//login util
		mLoginUtil = mRootGameObject.GetComponent<LoginUtil>();
		if(null == mLoginUtil)
		{
			mLoginUtil = mRootGameObject.AddComponent<LoginUtil>();
		}
		
		//resource manager (Lua reaches it through ResourceManager.instance)
		if(null == mRootGameObject.GetComponent<ResourceManager>())
		{
			mRootGameObject.AddComponent<ResourceManager>();
		}
		
		//build lua and call main
		lua = Lua.Inst;
		
		// The export runs before OnBundleLoaded and Start, so the Lua side has it from its first
		// run.
		Exporter.Export(lua);

		lua.OnBundleLoaded();
		
		lua.Start ();
		
		//network manager
		mNetworkManager = NetworkManager.Instance;

		m_isSetUp = true;
	}

	public void Clear()
	{
		if(!m_isSetUp) return;
		
		//level loader
		GameObject.Destroy(mLevelLoader);
		mLevelLoader = null;
		//Www loader
		GameObject.Destroy(mWWWLoader);
		mWWWLoader=null;
		
		// Clear destroys only the two loader components; LoginUtil and ResourceManager stay on the
		// root, and the Lua and network references are only dropped.
		lua=null;
		
		mNetworkManager=null;

		m_isSetUp = false;
	}
	
	public LoginUtil LoginMgr()
	{
		return mLoginUtil;
	}
	
	public void Update()
	{
		// This throws if it is called before Setup or after Clear, since lua and mNetworkManager
		// are null then.
		lua.Update ();
		mNetworkManager.Update();
		
		TimerManger.Instance.Update(Time.deltaTime);
	}
	
	public void LateUpdate()
	{
		lua.LateUpdate ();
	}
	
	public void FixedUpdate()
	{
		lua.FixedUpdate ();
	}
	
	public LuaFunction OnApplicationPauseFunc
	{
		get{return m_OnApplicationPauseFunc;}
		set{m_OnApplicationPauseFunc = value;}
	}

    public void InitLuaDicForWeb(Dictionary<string, byte[]> dic)
    {
        // The old dictionary is cleared before it is replaced, so passing the same dictionary
        // again leaves it empty.
        if (luaDic != null)
        {
            luaDic.Clear();
            luaDic = null;
        }
        luaDic = dic;
    }

    public byte[] GetLuaFile(string name)
    {
        byte[] value;
        // Returns null for an unknown name, and throws if no dictionary has been supplied through
        // InitLuaDicForWeb.
        luaDic.TryGetValue(name, out value);
        return value;
    }

    public void InitFilesVerDicForWeb(Dictionary<string, string> dic)
    {
        // Passing the dictionary that is already stored keeps its contents, because it is cleared
        // only when a different one replaces it.
        if (filesVerDic != null && !ReferenceEquals(filesVerDic, dic))
        {
            filesVerDic.Clear();
            filesVerDic = null;
        }
        filesVerDic = dic;
    }

    public Dictionary<string, string> GetFilesVerDic()
    {
        return filesVerDic;
    }

    public void InitPrefix(string value)
    {
        url_prefix = value;
    }

    public string GetPrefix()
    {
        return url_prefix;
    }
}
