/*
 * On-screen diagnostics overlay. Update counts frames to compute an average FPS about once per
 * second, and also polls a ping value from the Lua table "Network.Network". OnGUI draws both, plus
 * model_num, in a single text field.
 */
using UnityEngine;
using NorneLix;
using UnityEngine.UI;
public class Fps : MonoBehaviour
{

	private string m_strFps;
	/// <summary>
	/// The format string takes three placeholders: the fps text, model_num and ping_val.
	/// </summary>
	private string desc = "帧数:{0} 模型数:{1} 延迟:{2}";
	private float _updateInterval = 1;//一秒更新一次fps值
	private float _accum = 0;
	private int _frames = 0;

	/// <summary>
	/// Nothing in this class changes model_num, so the overlay shows 0.
	/// </summary>
	private int model_num = 0;
	private LuaTable tb_network;
	private double ping_val = 0;

	void Start () { 
		_accum = 0f;
		m_strFps = string.Empty;
	}

	// Update is called once per frame 
	void Update () {
		//代码在Update()里面每帧都运行的 
		_accum += Time.deltaTime;
		_frames ++;
		if (_accum >= _updateInterval) 
		{ 
			//计算这段时间内的平均帧数 
			float fps = _frames / _accum; 

			// Example: 58 frames over 1.02 s gives 56.86, shown as "56.9".
			m_strFps = fps.ToString("f1"); 

			//归零计时器，准备下一次的计算 
			_accum -= _updateInterval; 
			_frames = 0; 
		}

		Get_Ping_Val ();
	} 

	void OnGUI () 
	{ 
		//显示帧数 
		GUI.TextField (new Rect (360, 4, 240, 30), string.Format(desc,m_strFps,model_num,ping_val.ToString("f1"))); 
	}

	private void ShowRT(){
		RawImage rimg = GameObject.Find ("RawImage_front").GetComponent<RawImage> ();
		Camera carem_rt = GameObject.Find ("RtCamera").GetComponent<Camera> ();
		rimg.texture = carem_rt.targetTexture;
	}

	private void Get_Ping_Val(){
		tb_network = Lua.Inst.Require("Network.Network") as LuaTable;
		// If the require yields no table, ping_val keeps its last value.
		if (tb_network == null) {
			return;
		}
		ping_val = (double)tb_network ["ping_val"];
	}
}
