/*
 * Pushes four HSVC colour matrices, one for each mask channel R, G, B and A, onto every material
 * of every renderer under this object. Each Update, in the editor as well as in play mode, builds
 * the matrices from the inspector values through IzHSVC.GenerateHSVCMatrix. It writes them as
 * L_ColorMatrixMaskR through L_ColorMatrixMaskA.
 */
using UnityEngine;

/// <summary>
/// hsvc使用蒙版（4通通通道）
/// </summary>
[ExecuteInEditMode]
public class IzForHSVCColorTransform : MonoBehaviour {
	/// <summary>
	/// Hue shifts range from -180 to 180 degrees here. Saturation, value and contrast use -100 to
	/// 100, the range GenerateHSVCMatrix documents.
	/// </summary>
	[Range(-180f,180f)] 
	public float _MaskR_H;
	[Range(-100f,100f)] 
	public float _MaskR_S;
	[Range(-100f,100f)] 
	public float _MaskR_V;
	[Range(-100f,100f)] 
	public float _MaskR_C;

	[Range(-180f,180f)] 
	public float _MaskG_H;
	[Range(-100f,100f)] 
	public float _MaskG_S;
	[Range(-100f,100f)] 
	public float _MaskG_V;
	[Range(-100f,100f)] 
	public float _MaskG_C;

	[Range(-180f,180f)] 
	public float _MaskB_H;
	[Range(-100f,100f)] 
	public float _MaskB_S;
	[Range(-100f,100f)] 
	public float _MaskB_V;
	[Range(-100f,100f)] 
	public float _MaskB_C;

	[Range(-180f,180f)] 
	public float _MaskA_H;
	[Range(-100f,100f)] 
	public float _MaskA_S;
	[Range(-100f,100f)] 
	public float _MaskA_V;
	[Range(-100f,100f)] 
	public float _MaskA_C;
	
	void Awake () {
		
	}
	
	void Update (){
		
		// Includes inactive children and runs again every frame, so added or removed renderers are
		// picked up without a restart.
		Renderer[] arrRender = this.GetComponentsInChildren<Renderer>(true);
		Matrix4x4 _MaskR = IzHSVC.GenerateHSVCMatrix (_MaskR_H, _MaskR_S, _MaskR_V, _MaskR_C);
		Matrix4x4 _MaskG = IzHSVC.GenerateHSVCMatrix (_MaskG_H, _MaskG_S, _MaskG_V, _MaskG_C);
		Matrix4x4 _MaskB = IzHSVC.GenerateHSVCMatrix (_MaskB_H, _MaskB_S, _MaskB_V, _MaskB_C);
		Matrix4x4 _MaskA = IzHSVC.GenerateHSVCMatrix (_MaskA_H, _MaskA_S, _MaskA_V, _MaskA_C);

		for(int i = 0;i<arrRender.Length;i++){
			Material[] mats = arrRender[i].sharedMaterials;
			if(mats==null||mats.Length==0)
				continue;
			for(int j=0;j<mats.Length;j++){
				if(mats[j]==null)
					continue;
				mats[j].SetMatrix("L_ColorMatrixMaskR", _MaskR);
				mats[j].SetMatrix("L_ColorMatrixMaskG", _MaskG);
				mats[j].SetMatrix("L_ColorMatrixMaskB", _MaskB);
				mats[j].SetMatrix("L_ColorMatrixMaskA", _MaskA);
			}
			arrRender[i].sharedMaterials = mats;
		}
	}
	
}
