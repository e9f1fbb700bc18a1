/*
 * Drives an on-screen tuning panel that recolours one chosen renderer under a scene object named
 * "model". Start gathers every renderer under that object and selects the first. OnGUI draws the
 * part list, hue, saturation, value and contrast controls for six groups named R1 to R3 and G1 to
 * G3, and the buttons; the controls edit private fields. Each Update turns each group into a
 * matrix through IzHSVC.GenerateHSVCMatrix and writes the six matrices to the selected renderer's
 * shared materials. It then spins the model if rotation is on.
 */
using UnityEngine;

/// <summary>
/// 用于手调参考
/// </summary>
public class HsvcGui : MonoBehaviour {
	private string cur_body_name = string.Empty;
	public Color r1_color=new Color();
	public Color r2_color=new Color();
	public Color r3_color=new Color();
	public Color g1_color=new Color();
	public GUISkin skin;
	public GUISkin otherSkin;

	/// <summary>
	/// Hue is in degrees 0 to 360 and is set from a slider or a text field. The saturation, value
	/// and contrast fields range over -100 to 100 and have sliders only.
	/// </summary>
	private float r1_h=0;
	private float r1_s=0;
	private float r1_v=0;
	private float r1_c=0;
	/// <summary>
	/// Subtracted from r1_h before the matrix is built, so the applied hue shift is r1_h minus this
	/// value, e.g. 200 - 180 = 20. The o_ field in each later group plays the same part for its
	/// group.
	/// </summary>
	private float o_r1_h=0;

	private float r2_h=0;
	private float r2_s=0;
	private float r2_v=0;
	private float r2_c=0;
	private float o_r2_h=0;

	private float r3_h=0;
	private float r3_s=0;
	private float r3_v=0;
	private float r3_c=0;
	private float o_r3_h=0;

	private float g1_h=0;
	private float g1_s=0;
	private float g1_v=0;
	private float g1_c=0;
	private float o_g1_h=0;

	private float g2_h=0;
	private float g2_s=0;
	private float g2_v=0;
	private float g2_c=0;
	private float o_g2_h=0;

	private float g3_h=0;
	private float g3_s=0;
	private float g3_v=0;
	private float g3_c=0;
	private float o_g3_h=0;

	
	private string outPutPath = "/OutPut/Character/hsv/tempHsv/";
	private GameObject model;
	private Renderer[] arrR;
	/// <summary>
	/// The renderer whose shared materials UpdateMaterials writes; the part buttons in
	/// addBodySelect choose it.
	/// </summary>
	private Renderer cur_renderer;
	private Renderer body_renderer;
	private bool autoRotate=false;
	
	// Use this for initialization
	void Start () {
		// Requires a scene object named "model" with at least one renderer, active or not.
		// Otherwise the lookup or the arrR[0] access throws.
		model = GameObject.Find("model");
		arrR = model.GetComponentsInChildren<Renderer>(true);
		cur_renderer = arrR[0];
		cur_body_name = cur_renderer.name;
	}
	
	// Update is called once per frame
	void Update () {
		// Both run every frame, and the matrices are rebuilt even when no control changed.
		UpdateMaterials();
		Rotate();
	}

	void OnGUI(){
		GUI.skin = skin;
		addBodySelect();
		addPath();

		// addPath leaves otherSkin set for its saturation, value and contrast sliders, so the skin
		// is restored before the buttons are drawn.
		GUI.skin = skin;

		addReset();
		addRotate();
		addSave();
	}

	private void Rotate(){
		if (autoRotate == false) return;
		if(model == null) return;
		Vector3 trans = model.transform.eulerAngles;
		// Turns 390 degrees per second about the y axis, independent of frame rate.
		trans.y += Time.deltaTime * 390.0f;
		model.transform.eulerAngles = trans;
	}

	private void UpdateMaterials(){
		if(cur_renderer!=null){
			// sharedMaterials are the material assets themselves, so every other renderer using
			// the same materials also picks up the matrices.
			Material[] arr_mat = cur_renderer.sharedMaterials;
			if(arr_mat==null||arr_mat.Length==0)
				return;
			// Each hue shift is the group's hue minus its o_ value. Group n goes to the shader
			// property L_ColorMatrixMask followed by n, the same naming HsvcUtil.SetMatrix builds
			// from an index.
			Matrix4x4 matrix1 = IzHSVC.GenerateHSVCMatrix(r1_h-o_r1_h,r1_s,r1_v,r1_c);
			Matrix4x4 matrix2 = IzHSVC.GenerateHSVCMatrix(r2_h-o_r2_h,r2_s,r2_v,r2_c);
			Matrix4x4 matrix3 = IzHSVC.GenerateHSVCMatrix(r3_h-o_r3_h,r3_s,r3_v,r3_c);
			Matrix4x4 matrix4 = IzHSVC.GenerateHSVCMatrix(g1_h-o_g1_h,g1_s,g1_v,g1_c);
			Matrix4x4 matrix5 = IzHSVC.GenerateHSVCMatrix(g2_h-o_g2_h,g2_s,g2_v,g2_c);
			Matrix4x4 matrix6 = IzHSVC.GenerateHSVCMatrix(g3_h-o_g3_h,g3_s,g3_v,g3_c);

			for (int i = 0; i < arr_mat.Length; i++){
				if(arr_mat[i]==null)
					continue;
					arr_mat[i].SetMatrix("L_ColorMatrixMask1", matrix1);
					arr_mat[i].SetMatrix("L_ColorMatrixMask2", matrix2);
					arr_mat[i].SetMatrix("L_ColorMatrixMask3", matrix3);
					arr_mat[i].SetMatrix("L_ColorMatrixMask4", matrix4);
					arr_mat[i].SetMatrix("L_ColorMatrixMask5", matrix5);
					arr_mat[i].SetMatrix("L_ColorMatrixMask6", matrix6);
			}
			cur_renderer.sharedMaterials = arr_mat;
		}

	}

	private void addBodySelect(){
		GUI.Box(new Rect(10, 10, 150, 300), "选择部位");
		GUI.Label(new Rect(200, 30, 200, 20), "当前部位：" + cur_body_name);
		// Buttons are stacked 30 pixels apart starting at y = 40, one per renderer, so the index
		// sets the row. A null entry leaves its row empty.
		for (int index = 0; index < arrR.Length; index++) {
			var _r = arrR[index];
			if(_r==null)
				continue;
			if (GUI.Button(new Rect(30, 40 + index * 30, 100, 20), _r.name)){
				cur_renderer = _r;
				cur_body_name = _r.name;
				Debug.Log("click " + _r.name);
			}
		}
	}

	private void addPath(){
		//R1
		float.TryParse(GUI.TextField(new Rect(850, 5, 100, 16),r1_h.ToString(),20),out r1_h);
		float.TryParse(GUI.TextField(new Rect(850, 20, 100, 16),o_r1_h.ToString(),20),out o_r1_h);
		GUI.Label(new Rect(700, 5, 200, 20), "R1色相：" +r1_h);
		GUI.Label(new Rect(700, 20, 200, 20), "R1原始值：" + o_r1_h);
		GUI.Label(new Rect(700, 35, 200, 20), "R1饱和度：" + r1_s);	
		GUI.Label(new Rect(700, 50, 200, 20), "R1亮度：" + r1_v);
		GUI.Label(new Rect(700, 65, 200, 20), "R1对比度：" + r1_c);

		//R2
		float.TryParse(GUI.TextField(new Rect(850, 95, 100, 16),r2_h.ToString(),20),out r2_h);
		float.TryParse(GUI.TextField(new Rect(850, 110, 100, 16),o_r2_h.ToString(),20),out o_r2_h);
		GUI.Label(new Rect(700, 95, 200, 20), "R2色相：" +r2_h);
		GUI.Label(new Rect(700, 110, 200, 20), "R2原始值：" + o_r2_h);
		GUI.Label(new Rect(700, 125, 200, 20), "R2饱和度：" + r2_s);	
		GUI.Label(new Rect(700, 140, 200, 20), "R2亮度：" + r2_v);
		GUI.Label(new Rect(700, 155, 200, 20), "R2对比度：" + r2_c);
		
		//R3
		float.TryParse(GUI.TextField(new Rect(850, 185, 100, 16),r3_h.ToString(),20),out r3_h);
		float.TryParse(GUI.TextField(new Rect(850, 200, 100, 16),o_r3_h.ToString(),20),out o_r3_h);
		GUI.Label(new Rect(700, 185, 200, 20), "R3色相：" +r3_h);
		GUI.Label(new Rect(700, 200, 200, 20), "R3原始值：" + o_r3_h);
		GUI.Label(new Rect(700, 215, 200, 20), "R3饱和度：" + r3_s);	
		GUI.Label(new Rect(700, 230, 200, 20), "R3亮度：" + r3_v);
		GUI.Label(new Rect(700, 245, 200, 20), "R3对比度：" + r3_c);


		//G1
		float.TryParse(GUI.TextField(new Rect(850, 275, 100, 16),g1_h.ToString(),20),out g1_h);
		float.TryParse(GUI.TextField(new Rect(850, 290, 100, 16),o_g1_h.ToString(),20),out o_g1_h);
		GUI.Label(new Rect(700, 275, 200, 20), "G1色相：" +g1_h);
		GUI.Label(new Rect(700, 290, 200, 20), "G1原始值：" + o_g1_h);
		GUI.Label(new Rect(700, 305, 200, 20), "G1饱和度：" + g1_s);	
		GUI.Label(new Rect(700, 320, 200, 20), "G1亮度：" + g1_v);
		GUI.Label(new Rect(700, 335, 200, 20), "G1对比度：" + g1_c);
		
		//G2
		float.TryParse(GUI.TextField(new Rect(850, 365, 100, 16),g2_h.ToString(),20),out g2_h);
		float.TryParse(GUI.TextField(new Rect(850, 380, 100, 16),o_g2_h.ToString(),20),out o_g2_h);
		GUI.Label(new Rect(700, 365, 200, 20), "G2色相：" +g2_h);
		GUI.Label(new Rect(700, 380, 200, 20), "G2原始值：" + o_g2_h);
		GUI.Label(new Rect(700, 395, 200, 20), "G2饱和度：" + g2_s);	
		GUI.Label(new Rect(700, 410, 200, 20), "G2亮度：" + g2_v);
		GUI.Label(new Rect(700, 425, 200, 20), "G2对比度：" + g2_c);

		//G3
		float.TryParse(GUI.TextField(new Rect(850, 450, 100, 16),g3_h.ToString(),20),out g3_h);
		float.TryParse(GUI.TextField(new Rect(850, 465, 100, 16),o_g3_h.ToString(),20),out o_g3_h);
		GUI.Label(new Rect(700, 455, 200, 20), "G3色相：" +g3_h);
		GUI.Label(new Rect(700, 470, 200, 20), "G3原始值：" + o_g3_h);
		GUI.Label(new Rect(700, 485, 200, 20), "G3饱和度：" + g3_s);	
		GUI.Label(new Rect(700, 500, 200, 20), "G3亮度：" + g3_v);
		GUI.Label(new Rect(700, 515, 200, 20), "G3对比度：" + g3_c);

		// The sliders are drawn after the text fields, so in one OnGUI pass a typed value is fed
		// into the slider, and the slider's returned value is the one kept.
		r1_h = GUI.HorizontalSlider(new Rect(580, 10, 100, 20), r1_h, 0f, 360f);
		o_r1_h = GUI.HorizontalSlider(new Rect(580, 25, 100, 20), o_r1_h, 0f, 360f);

		r2_h = GUI.HorizontalSlider(new Rect(580, 100, 100, 20), r2_h, 0f, 360f);
		o_r2_h = GUI.HorizontalSlider(new Rect(580, 115, 100, 20), o_r2_h, 0f, 360f);

		r3_h = GUI.HorizontalSlider(new Rect(580, 190, 100, 20), r3_h, 0f, 360f);
		o_r3_h = GUI.HorizontalSlider(new Rect(580, 205, 100, 20), o_r3_h, 0f, 360f);

		g1_h = GUI.HorizontalSlider(new Rect(580, 280, 100, 20), g1_h, 0f, 360f);
		o_g1_h = GUI.HorizontalSlider(new Rect(580, 295, 100, 20), o_g1_h, 0f, 360f);

		g2_h = GUI.HorizontalSlider(new Rect(580, 370, 100, 20), g2_h, 0f, 360f);
		o_g2_h = GUI.HorizontalSlider(new Rect(580, 385, 100, 20), o_g2_h, 0f, 360f);

		g3_h = GUI.HorizontalSlider(new Rect(580, 455, 100, 20), g3_h, 0f, 360f);
		o_g3_h = GUI.HorizontalSlider(new Rect(580, 470, 100, 20), o_g3_h, 0f, 360f);
		
		// All controls below use otherSkin; OnGUI switches back afterwards.
		GUI.skin = otherSkin;
		// These values pass to GenerateHSVCMatrix unchanged, which maps saturation 0 to factor 1
		// and contrast 0 to 127.
		r1_s = GUI.HorizontalSlider(new Rect(580, 40, 100, 20), r1_s, -100f, 100f);
		r1_v = GUI.HorizontalSlider(new Rect(580, 55, 100, 20), r1_v, -100f, 100f);
		r1_c = GUI.HorizontalSlider(new Rect(580, 70, 100, 20), r1_c, -100f, 100f);
		
		r2_s = GUI.HorizontalSlider(new Rect(580, 130, 100, 20), r2_s, -100f, 100f);
		r2_v = GUI.HorizontalSlider(new Rect(580, 145, 100, 20), r2_v, -100f, 100f);
		r2_c = GUI.HorizontalSlider(new Rect(580, 160, 100, 20), r2_c, -100f, 100f);
		
		r3_s = GUI.HorizontalSlider(new Rect(580, 220, 100, 20), r3_s, -100f, 100f);
		r3_v = GUI.HorizontalSlider(new Rect(580, 235, 100, 20), r3_v, -100f, 100f);
		r3_c = GUI.HorizontalSlider(new Rect(580, 250, 100, 20), r3_c, -100f, 100f);
		
		g1_s = GUI.HorizontalSlider(new Rect(580, 310, 100, 20), g1_s, -100f, 100f);
		g1_v = GUI.HorizontalSlider(new Rect(580, 325, 100, 20), g1_v, -100f, 100f);	
		g1_c = GUI.HorizontalSlider(new Rect(580, 340, 100, 20), g1_c, -100f, 100f);
		
		g2_s = GUI.HorizontalSlider(new Rect(580, 400, 100, 20), g2_s, -100f, 100f);
		g2_v = GUI.HorizontalSlider(new Rect(580, 415, 100, 20), g2_v, -100f, 100f);
		g2_c = GUI.HorizontalSlider(new Rect(580, 430, 100, 20), g2_c, -100f, 100f);
		
		g3_s = GUI.HorizontalSlider(new Rect(580, 490, 100, 20), g3_s, -100f, 100f);
		g3_v = GUI.HorizontalSlider(new Rect(580, 505, 100, 20), g3_v, -100f, 100f);
		g3_c = GUI.HorizontalSlider(new Rect(580, 520, 100, 20), g3_c, -100f, 100f);
	}

	private void addReset(){
		// Zeroes all thirty controls, which hands GenerateHSVCMatrix a hue shift of 0 for every
		// group.
		if (GUI.Button(new Rect(30, 550, 100, 20), "reset")){
			r1_h=0;
			o_r1_h=0;
			r1_s=0;
			r1_v=0;
			r1_c=0;
			r2_h=0;
			o_r2_h=0;
			r2_s=0;
			r2_v=0;
			r2_c=0;
			r3_h=0;
			o_r3_h=0;
			r3_s=0;
			r3_v=0;
			r3_c=0;
			g1_h=0;
			o_g1_h=0;
			g1_s=0;
			g1_v=0;
			g1_c=0;
			g2_h=0;
			o_g2_h=0;
			g2_s=0;
			g2_v=0;
			g2_c=0;
			g3_h=0;
			o_g3_h=0;
			g3_s=0;
			g3_v=0;
			g3_c=0;
		}
	}

	private void addRotate(){
		if (GUI.Button(new Rect(30, 520, 100, 20), "rotate")){
			// Flips the flag that Rotate checks each frame.
			autoRotate = autoRotate==false;
		}
	}

	private void addSave(){
		if (GUI.Button(new Rect(30, 490, 100, 20), "save data")){
		}
	}
}
