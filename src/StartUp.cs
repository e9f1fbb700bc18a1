/*
 * Bootstrap component that survives scene loads. In Awake it sets up ManagerFactory on its own
 * game object, then it passes Update, LateUpdate and FixedUpdate on to the factory. Awake also
 * checks the install state by comparing a stored package id file with the main version text from
 * Resources. On a version change the hot-update folder is deleted, and on a fresh install or
 * version change the current version is written back. OnApplicationPause hands the pause flag to a
 * Lua callback if one is registered, and OnDestroy clears the factory.
 */
using UnityEngine;
using NorneLix;

using System.IO;
using System.Xml.Serialization;

public class StartUp : MonoBehaviour
{
	const string MAIN_VER_NAME = "mainVer";
	const string FILE_VER_NAME = "fileVer";
	
	const string MAIN_VER_FILE_NAME = "mainVer.txt";
	const string FILE_VER_FILE_NAME = "fileVer.txt";
	
	const string PKG_ID_FILE_NAME = "pkg.id";
	
	/// <summary>
	/// These are the states GetAppRunState returns: no id file, an id that differs from the
	/// packaged version, or an id that matches it.
	/// </summary>
	const int APPSTATE_NORMAL_INSTALL = 0x00;
	const int APPSTATE_COVER_INSTALL = 0x01;
	const int APPSTATE_NORMAL_RUN = 0x02;

	private const string BuglyAppIDForiOS = "YOUR_BUGLY_APP_ID";
	private const string BuglyAppIDForAndroid = "YOUR_BUGLY_APP_ID";


	//All game logic and interface management done by singletons
	private ManagerFactory mManagerFactory;

	private string apk_main_ver;
	
	void Awake()
	{
		//always survive
		GameObject.DontDestroyOnLoad(this.gameObject);
		//never let the screen sleep
		Screen.sleepTimeout = -1;
		
		Application.targetFrameRate = 30;
		
		Util.resetSearchPath();

		mManagerFactory = ManagerFactory.Instance;
		mManagerFactory.RootGameObject= this.gameObject;
		// RootGameObject is assigned first because Setup adds its components to that object.
		mManagerFactory.Setup();
		
		CheckInstallState();
	}

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	public void Update()
	{
		mManagerFactory.Update();
	}
	
	public void LateUpdate()
	{
		mManagerFactory.LateUpdate();
	}
	
	public void FixedUpdate()
	{
		mManagerFactory.FixedUpdate();
	}
	
	void OnDestroy()
	{
		mManagerFactory.Clear();
	}
	
	void OnApplicationPause(bool isPause)
    {
		if(mManagerFactory == null) return;
		
		// Nothing happens until a callback has been registered through OnApplicationPauseFunc.
		LuaFunction func = mManagerFactory.OnApplicationPauseFunc;
        if (func == null) return;

        Lua.Inst.CallFunctionWithoutRet(func, isPause);
    }
	
	void CheckInstallState()
	{
		int state;
		
		state = GetAppRunState();
		
		// A cover install both clears the cache and rewrites the id, while a fresh install only
		// writes the id.
		if( state == APPSTATE_COVER_INSTALL )
		{
			ClearUpdateCache();
		}
		
		if( state != APPSTATE_NORMAL_RUN )
		{
			CopyPkgID();
		}

		this.StartUpLua();
	}

	private void StartUpLua()
	{
		// Crash reporting is set up only outside the Windows and macOS editors.
		if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
		{
			BuglyAgent.InitWithAppId(BuglyAppIDForiOS);
			BuglyAgent.EnableExceptionHandler();
			BuglyAgent.ConfigDebugMode(false);
		}
	}

	private int GetAppRunState()
	{
		string dataPath = Util.DataPath;
		string file = dataPath + PKG_ID_FILE_NAME;
		if( File.Exists( file ) == false )
		{
			return APPSTATE_NORMAL_INSTALL;
		}
		
		string instMainVer;
		// The stored id is compared as an exact string, so any difference from the packaged
		// version counts as a cover install.
		instMainVer = File.ReadAllText( file );
		
		string tempVer = GetApkMainVer();
		if( instMainVer != tempVer )
		{
			return APPSTATE_COVER_INSTALL;
		}
		return APPSTATE_NORMAL_RUN;
	}
	
	private void ClearUpdateCache()
	{
		if( Directory.Exists(Util.HotUpdatePath) == true )
		{
			Directory.Delete(Util.HotUpdatePath, true);
		}
	}
	
	private void CopyPkgID()
	{
		string apkVer = GetApkMainVer();
		
		string dataPath = Util.DataPath;
		if( !Directory.Exists(dataPath) )
		{
			Directory.CreateDirectory(dataPath);
		}
		string file = dataPath + PKG_ID_FILE_NAME;
		
		// Overwriting the id makes the next launch with the same package count as a normal run.
		File.WriteAllText(file, apkVer);
	}
	
	private string GetApkMainVer()
	{
		// The value is cached after the first non-empty read, so an empty resource is reloaded on
		// every call; this throws if no TextAsset named mainVer exists.
		if( string.IsNullOrEmpty( apk_main_ver ) )
		{
			TextAsset txt = Resources.Load( MAIN_VER_NAME ) as TextAsset;
			
			apk_main_ver = txt.text;
		}
		return apk_main_ver;
	}

}
