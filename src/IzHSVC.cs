/*
 * Builds a 4x4 colour matrix from hue, saturation, value and contrast settings. GenerateHSVCMatrix
 * maps each input to a factor and loads it into one of four shared static COLOR_MATRIX fields. It
 * returns their product in the order value, contrast, saturation, hue. Matrix3x3 is a small value
 * type with in-place addition and scaling.
 */
using UnityEngine;

public struct Matrix3x3
{
    public float m00;
    public float m01;
    public float m02; 
    public float m10;
    public float m11;
    public float m12;
    public float m20;
    public float m21;
    public float m22;

    /// <summary>
    /// The argument is ignored; pass one, e.g. new Matrix3x3(0), to get the identity.
    /// </summary>
    public Matrix3x3(int iNotUse = 0)
    {
        m00 = 1;
        m01 = 0;
        m02 = 0;

        m10 = 0;
        m11 = 1;
        m12 = 0;

        m20 = 0;
        m21 = 0;
        m22 = 1;
    }

   
    public void Add(Matrix3x3 mat3Other)
    {
        m00 += mat3Other.m00;
        m01 += mat3Other.m01;
        m02 += mat3Other.m02;

        m10 += mat3Other.m10;
        m11 += mat3Other.m11;
        m12 += mat3Other.m12;

        m20 += mat3Other.m20;
        m21 += mat3Other.m21;
        m22 += mat3Other.m22;        
    }
    
    public void MulNumber(float n)
    {
        m00 *= n;
        m01 *= n;
        m02 *= n;

        m10 *= n;
        m11 *= n;
        m12 *= n;
        
        m20 *= n;
        m21 *= n;
        m22 *= n;
    }
}
public class IzHSVC {
	/// <summary>
	/// Shared by every call; GenerateHSVCMatrix rewrites all four before reading them.
	/// </summary>
	private static COLOR_MATRIX _matV =new COLOR_MATRIX();
	private static COLOR_MATRIX _matC =new COLOR_MATRIX();
	private static COLOR_MATRIX _matS =new COLOR_MATRIX();
	private static COLOR_MATRIX _matH =new COLOR_MATRIX();


	/// <summary>
	/// Holds 101 entries, indexed 0 to 100 by the truncated positive contrast value.
	/// </summary>
	private static float[] _DeltaIndex = new float[]{
		0,    0.01f, 0.02f, 0.04f, 0.05f, 0.06f, 0.07f, 0.08f, 0.1f,  0.11f,
		0.12f, 0.14f, 0.15f, 0.16f, 0.17f, 0.18f, 0.20f, 0.21f, 0.22f, 0.24f,
		0.25f, 0.27f, 0.28f, 0.30f, 0.32f, 0.34f, 0.36f, 0.38f, 0.40f, 0.42f,
        0.44f, 0.46f, 0.48f, 0.5f,  0.53f, 0.56f, 0.59f, 0.62f, 0.65f, 0.68f,
        0.71f, 0.74f, 0.77f, 0.80f, 0.83f, 0.86f, 0.89f, 0.92f, 0.95f, 0.98f,
        1.0f,  1.06f, 1.12f, 1.18f, 1.24f, 1.30f, 1.36f, 1.42f, 1.48f, 1.54f,
        1.60f, 1.66f, 1.72f, 1.78f, 1.84f, 1.90f, 1.96f, 2.0f,  2.12f, 2.25f,
        2.37f, 2.50f, 2.62f, 2.75f, 2.87f, 3.0f,  3.2f,  3.4f,  3.6f,  3.8f,
        4.0f,  4.3f,  4.7f,  4.9f,  5.0f,  5.5f,  6.0f,  6.5f,  6.8f,  7.0f,
        7.3f,  7.5f,  7.8f,  8.0f,  8.4f,  8.7f,  9.0f,  9.4f,  9.6f,  9.8f,
        10.0f
    };
	
	/// <summary>
	/// 生成hue矩阵
	/// </summary>
	/// <returns>The hsvc matrix.</returns>
	/// <param name="h">0-360</param>
	/// <param name="s">-100-100</param>
	/// <param name="v">-100-100</param>
	/// <param name="c">-100-100</param>
	public static Matrix4x4 GenerateHSVCMatrix(float h,float s,float v,float c){
		_matV.SetBrightnessMatrix(v);

		float c_v = c;
		// Zero and negative contrast map linearly: -100 goes to 0 and 0 goes to 127. Positive
		// values index the table; for example, c = 50 reads 1.0 and gives 254. c must therefore
		// stay at or below 100.
		if(c == 0)
			c_v = 127;
		if (c > 0)
			c_v = _DeltaIndex[(int)c]*127+127;
		else
			c_v = c/100*127+127;
		_matC.SetContrastMatrix(c_v);

		float s_v=s;
		// Positive saturation maps to 1 through 4 (s = 50 gives 2.5). Zero or negative saturation
		// maps to 0 through 1 (s = -50 gives 0.5).
		if(s == 0)
			s_v=1;
		if (s > 0)
			s_v = 1+3*s/100;
		else
			s_v = s/100+1;
		_matS.SetSaturationMatrix(s_v);
		_matH.SetHueMatrix(h*3.1415927f / 180);
		return (_matV._matrix*_matC._matrix*_matS._matrix*_matH._matrix);
	}
	
}
