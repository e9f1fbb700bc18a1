using UnityEngine;

/// <summary>
/// 描述：调色板编辑
/// </summary>

#if false // Matrix3x3 stands twice: the copy in IzHSVC.cs is the one built.
internal class Matrix3x3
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

	public void MulNumber(float f)
	{
		m00 *= f;
		m01 *= f;
		m02 *= f;
		m10 *= f;
		m11 *= f;
		m12 *= f;
		m20 *= f;
		m21 *= f;
		m22 *= f;
	}

	public void Add(Matrix3x3 kIn)
	{
		m00 += kIn.m00;
		m01 += kIn.m01;
		m02 += kIn.m02;

		m10 += kIn.m10;
		m11 += kIn.m11;
		m12 += kIn.m12;

		m20 += kIn.m20;
		m21 += kIn.m21;
		m22 += kIn.m22;
	}
}
#endif

/// <summary>
/// Operation ids for the palette editor. Only some of them have Chinese comments.
/// </summary>
enum PRIMARYOP
{
	PRIMARYOP_NORMAL = 0,		// 正常色
	PRIMARYOP_RGB2GRAY = 1,		// 灰度
	PRIMARYOP_INVERTRGB = 2,	// 负片
	PRIMARYOP_COVERLAY = 3,		// 暗化
	PRIMARYOP_MULTIPLY = 4,		// 正片叠底
	PRIMARYOP_OVERLAY = 5,		// 覆盖
	PRIMARYOP_SCREEN = 6,		// 屏幕色
	PRIMARYOP_DIFFUSE = 7,		// 漫射
	PRIMARYOP_HEBING = 8,		// 合并
	PRIMARYOP_HIGHLIGHT = 9,	// 提亮滤镜
	PRIMARYOP_FILTER = 10,
	PRIMARYOP_BLUR = 11,
	PRIMARYOP_MAX = 12,
}

public class COLOR_MATRIX
{
	/// <summary>
	/// These luminance weights are used for saturation. SetHueMatrix uses its own separate set of
	/// weights.
	/// </summary>
	private const float LUMINANCER = 0.3086f;
	private const float LUMINANCEG = 0.6094f;
	private const float LUMINANCEB = 0.0820f;

	public Matrix4x4 _matrix;

	public COLOR_MATRIX( )
	{
		_matrix = Matrix4x4.identity ;
	}

	/// <summary>
	/// The offset goes in the fourth column, so colours need w = 1 for it to apply. Example: v =
	/// 255 adds 1.0 to each channel.
	/// </summary>
	public void		SetBrightnessMatrix( float v  )
	{	
		_matrix.m03 = v/255.0f ;
		_matrix.m13 = v/255.0f ;
		_matrix.m23 = v/255.0f ;	 
	}

	public void		SetContrastMatrix( float c )
	{
		// c = 127 gives scale 1 and offset 0, which leaves colours unchanged. Example: c = 254
		// gives scale 2 and offset -63.5/255 ≈ -0.249.
		float e = 0.5f * ( 127.0f - c );
		float f = c / 127.0f;
		
		_matrix.m00 = f;
		_matrix.m11 = f;
		_matrix.m22 = f;

		_matrix.m03 = e/255.0f ;
		_matrix.m13 = e/255.0f ;
		_matrix.m23 = e/255.0f ;

	}

	//饱和度处理
	//原理是取得当前色彩下的亮度，然后更加饱和度的参数混合亮度和当前色彩下的各种颜色分量。
	public void		SetSaturationMatrix( float s )
	{
		// s = 1 gives the identity, s = 0 gives grey, and s > 1 oversaturates. Each row mixes the
		// channels through the luminance weights.
		float   e=1.0f -s;
		float f=	e* LUMINANCER;
		_matrix.m00 =f+s;
		_matrix.m10 =f;
		_matrix.m20=f;
		f=	e* LUMINANCEG;
		_matrix.m01 =f;
		_matrix.m11 =f+s;
		_matrix.m21=f;
		f=	e* LUMINANCEB;
		_matrix.m02 =f;
		_matrix.m12 =f;
		_matrix.m22 =f+s;

	}
	//色调处理。采用绕轴旋转向量的方法实现色调处理。绕轴旋转这部分是通过图像编辑软件RGB2HSV得到的数学实现。
	public void	SetHueMatrix(float h)
	{
		// The result is the luminance matrix, plus the cosine term times the colour-difference
		// matrix, plus the sine term times a fixed matrix. h is in radians, and h = 0 gives the
		// identity.
		Matrix3x3 a=new Matrix3x3();
		Matrix3x3 b=new Matrix3x3();
		Matrix3x3 c=new Matrix3x3();
		float cos=Mathf.Cos(h),sin=Mathf.Sin(h);

		float  lumR = .213f,lumG  = .715f,lumB  = .072f;

		a.m00=lumR;a.m10=lumR;a.m20=lumR;
		a.m01=lumG;a.m11=lumG;a.m21=lumG;
		a.m02=lumB;a.m12=lumB;a.m22=lumB;
		
		b.m00= 1- lumR;		b.m10 =-lumR;		b.m20 =-lumR;
		b.m01 =-lumG;		b.m11 =1-lumG;	b.m21 =-lumG;
		b.m02 =-lumB;		b.m12 =-lumB;	b.m22 =1-lumB;
		b.MulNumber (cos);

		c.m00 =-lumR;	c.m10=0.143f;	c.m20=-(1-lumR);
		c.m01 =-lumG;	c.m11=0.140f;	c.m21=lumG;
		c.m02 =1-lumB;c.m12=-0.283f;c.m22=lumB;
		c.MulNumber (sin);

		a.Add (b);
		a.Add (c);

		// Only the 3x3 colour part is written, so any brightness or contrast offset already in the
		// fourth column is kept.
		_matrix.m00=a.m00;_matrix.m01=a.m01;_matrix.m02=a.m02;
		_matrix.m10=a.m10;_matrix.m11=a.m11;_matrix.m12=a.m12;
		_matrix.m20=a.m20;_matrix.m21=a.m21;_matrix.m22=a.m22;
	}
}
