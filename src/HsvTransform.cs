/// <summary>
/// Converts colours between RGB and HSV, with hue in degrees 0 to 360 and saturation and value in 0
/// to 1, and builds 4x4 colour matrices from HSV values. RGB2HSV and HSV2RGB undo each other over
/// those ranges. TransformHsv converts a colour to HSV and hands it to TransformHsv3, which
/// multiplies a hue rotation, a saturation scale and a value scale. TransformHsv2 builds one matrix
/// directly from the same three inputs.
/// </summary>
public class HsvTransform{
	public static UnityEngine.Vector3 RGB2HSV(UnityEngine.Color c){
		float max = UnityEngine.Mathf.Max(new float[3]{c.r,c.g,c.b});
		float min = UnityEngine.Mathf.Min(new float[3]{c.r,c.g,c.b});

		float h = 0;
		float s = 0;
		float v = UnityEngine.Mathf.Clamp(max, 0, 1);
		// Black returns (0, 0, 0) here, before the saturation step divides by max.
		if(v == 0){ 
			s = 0;
			h = 0;
			return new UnityEngine.Vector3(h,s,v);
		} 

		// A grey input gives deta 0 and hue 0, without dividing by deta.
		float deta = max-min;
		s = UnityEngine.Mathf.Clamp(deta/max, 0, 1);

		// Example: (1, 0.5, 0) has max 1 and min 0, so s = 1, and the red branch gives h = 60 *
		// 0.5 = 30.
		if(deta == 0)
			h = 0;
		else if(max == c.r) 
			h = 60 * (c.g-c.b)/deta; 
		else if(max == c.g) 
			h = 120 + 60 * (c.b-c.r)/deta; 
		else if(max == c.b) 
			h= 240 + 60 * (c.r - c.g)/deta; 
		// A red maximum with blue above green goes negative. For example, (1, 0, 0.5) gives -30,
		// which wraps to 330.
		if(h < 0)   
			h += 360; 
		h = UnityEngine.Mathf.Clamp(h,0,360);
		return new UnityEngine.Vector3(h,s,v);
	}

	public static UnityEngine.Color HSV2RGB(float h,float s,float v){
		// Clamping before the modulo maps negative hues to 0 rather than wrapping them, and it
		// maps 360 to 0.
		h = UnityEngine.Mathf.Clamp(h,0,360) % 360; 
		s = UnityEngine.Mathf.Clamp(s,0,1);
		v = UnityEngine.Mathf.Clamp(v,0,1);

		// Hue 360 is hue 0 (wrapped above), so the index stays within the six cases.
		int index = (int)UnityEngine.Mathf.Abs(h/60);
		// Example: h = 30, s = 1, v = 1 gives index 0, coff 0.5, c = 0 and y = 0.5, so case 0
		// returns (1, 0.5, 0), the colour from the RGB2HSV example.
		float coff = h/60-index;
		float c = v*(1-s);
		float x = v*(1-coff*s);
		float y = v*(1-(1-coff)*s);
		UnityEngine.Color color = new UnityEngine.Color();
		switch(index){
		case 0:
			color = new UnityEngine.Color(v,y,c);
			break;
		case 1:
			color = new UnityEngine.Color(x,v,c);
			break;
		case 2:
			color = new UnityEngine.Color(c,v,y);
			break;
		case 3:
			color = new UnityEngine.Color(c,x,v);
			break;
		case 4:
			color = new UnityEngine.Color(y,c,v);
			break;
		case 5:
			color = new UnityEngine.Color(v,c,x);
			break;
		}

		return color;
	}

	public static UnityEngine.Matrix4x4 TransformHsv(UnityEngine.Color inColor){
		UnityEngine.Vector3 hsv = RGB2HSV(inColor);
		UnityEngine.Matrix4x4 mat = TransformHsv3(hsv.x,hsv.y,hsv.z);
		return mat;
	}

	public static UnityEngine.Matrix4x4 TransformHsv3(float h,float s,float v){
		float cosHue = UnityEngine.Mathf.Cos(h * UnityEngine.Mathf.PI / 180);
		float sinHue = UnityEngine.Mathf.Sin(h * UnityEngine.Mathf.PI / 180);
		// A new Matrix4x4 is all zeros, so every unset entry, m33 included, stays zero, and the
		// product's fourth row and column are zero.
		UnityEngine.Matrix4x4 h_mat = new UnityEngine.Matrix4x4();
		h_mat.m00 = 1;
		h_mat.m11 = cosHue;
		h_mat.m21 = sinHue;
		h_mat.m12 = -1*sinHue;
		h_mat.m22 = cosHue;

		UnityEngine.Matrix4x4 s_mat = new UnityEngine.Matrix4x4();
		s_mat.m00 = 1;
		s_mat.m11 = s;
		s_mat.m22 = s;

		UnityEngine.Matrix4x4 v_mat = new UnityEngine.Matrix4x4();
		v_mat.m00 = v;
		v_mat.m11 = v;
		v_mat.m22 = v;

		return h_mat*s_mat*v_mat;
	}

	public static UnityEngine.Matrix4x4 TransformHsv2(float h,float s,float v){
		// With s = 0, every row becomes v times (0.299, 0.587, 0.114). With h = 0, s = 1, v = 1
		// the matrix is close to the identity: the diagonal is 1 and the off-diagonal entries are
		// 0 or -0.001.
		float vsu = v*s*UnityEngine.Mathf.Cos(h*UnityEngine.Mathf.PI / 180);
		float vsw = v*s*UnityEngine.Mathf.Sin(h*UnityEngine.Mathf.PI / 180);

		UnityEngine.Matrix4x4 mat = new UnityEngine.Matrix4x4();
		mat.m00 = 0.299f*v + 0.701f*vsu + 0.168f*vsw;
		mat.m10 = 0.299f*v - 0.299f*vsu - 0.328f*vsw;
		mat.m20 = 0.299f*v - 0.300f*vsu + 1.250f*vsw;

		mat.m01 = 0.587f*v - 0.587f*vsu + 0.330f*vsw;
		mat.m11 = 0.587f*v + 0.413f*vsu + 0.035f*vsw;
		mat.m21 = 0.587f*v - 0.588f*vsu - 1.050f*vsw;

		mat.m02 = 0.114f*v - 0.114f*vsu - 0.497f*vsw;
		mat.m12 = 0.114f*v - 0.114f*vsu + 0.292f*vsw;
		mat.m22 = 0.114f*v + 0.886f*vsu - 0.203f*vsw;

		return mat;
	}

}
