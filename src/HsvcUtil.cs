/*
 * Writes one HSVC colour matrix to a material, and converts separate RGB components to HSV.
 */
using UnityEngine;

public class HsvcUtil{
	public static void SetMatrix(Material material,int path_index,float h, float s, float v, float c){
		// Unity's bool conversion is false for null or destroyed materials, so those are skipped
		// without error.
		if (!material)
		{
			return;
		}
		Matrix4x4 mat = IzHSVC.GenerateHSVCMatrix(h,s,v,c);
		// The property name ends in the index; for example, path_index 3 writes
		// L_ColorMatrixMask3.
		material.SetMatrix("L_ColorMatrixMask" + path_index,mat);
	}
	 /// <summary>
	 /// Same steps as HsvTransform.RGB2HSV, taking separate floats. A grey input likewise gives hue
	 /// 0.
	 /// </summary>
	 public static Vector3 RGB2HSV(float r,float g,float b){
		float max = Mathf.Max(new float[3]{r,g,b});
		float min = Mathf.Min(new float[3]{r,g,b});
		
		float h = 0;
		float s = 0;
		float v = Mathf.Clamp(max, 0, 1);
		if(v == 0){ 
			s = 0;
			h = 0;
				return new Vector3(h,s,v);
			} 
			else 
			{ 
		
				float deta = max-min;
				s = Mathf.Clamp(deta/max, 0, 1);
				
				if(deta == 0)
						h = 0;
				else if(max == r) 
						h = 60 * (g-b)/deta; 
				else if(max == g) 
						h = 120 + 60 * (b-r)/deta; 
				else if(max == b) 
						h= 240 + 60 * (r - g)/deta; 
				if(h < 0)   
					h += 360; 
				h = Mathf.Clamp(h,0,360);
		
				return new Vector3(h,s,v);
			} 
	 }
}
