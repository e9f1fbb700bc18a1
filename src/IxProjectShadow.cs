/*
 * Renders a chosen set of game objects into an offscreen texture from a camera placed along a cast
 * direction, producing a shadow map that shaders read through shared global names for the texture,
 * the matrix and the shadow colour. The single instance is kept in ms_kSig. Create must run before
 * RenderShadow. Each RenderShadow call filters the registered casters (EvaluateRealCasts), fits an
 * orthographic view to their collider bounds (ComputeTargetBounds), publishes the view-projection
 * matrix and then renders explicitly. A one-pixel border of the texture is kept outside the camera
 * viewport so it stays at the white clear colour, and ResetFullFill clears the whole texture for a
 * short time before that border is restored. Release destroys the texture and the camera and
 * clears the singleton.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 静态投影影子
/// </summary>
public class IxProjectShadow
{
	public const string PROJECT_SHADOW_MATRIX_NAME = "G_MatProjShadow";
	public const string PROJECT_SHADOW_TEXTURE_NAME = "G_TexProjShadow";
	private const string PROJECT_SHADOW_COLOR = "G_ProjectShadowColor";

	public const string RECEIVE_PROJECT_SHADOW_TAG = "ReceiveProjectShadow";

	// singlon
	public static IxProjectShadow ms_kSig;

	private RenderTexture m_kTexRT;

	private Camera m_kRenderShadowCamera;

	private Transform m_kCameraTRS;

	private Shader m_kRenderShadowShader;

	/// <summary>
	/// Normalized by SetCastDir. Until SetCastDir is called it is the zero vector, which places the
	/// camera at the bounds centre.
	/// </summary>
	private Vector3 m_vec3CastDir;

	/// <summary>
	/// Registered candidate casters. Because this is a set, adding the same object twice has no
	/// effect.
	/// </summary>
	private HashSet<GameObject> m_hsCastGO;

	/// <summary>
	/// When this is set and registered, it is always cast, and it is the centre for the
	/// m_fMaxCastRadius distance filter.
	/// </summary>
	private GameObject m_kMainGO;

	private float m_fMaxCastRadius;

	/// <summary>
	/// Rebuilt on every RenderShadow call from m_hsCastGO by EvaluateRealCasts, then read by
	/// ComputeTargetBounds.
	/// </summary>
	private List<GameObject> m_listRealCastGO;

	/// <summary>
	/// True while the camera viewport is inset by one pixel. False while ResetFullFill's
	/// whole-texture clearing is still running.
	/// </summary>
	private bool m_bFullFill;

	private float m_fRefillTick;

	/// <summary>
	/// Seconds of clamped frame time that must build up in m_fRefillTick before the inset viewport
	/// is restored.
	/// </summary>
	private float m_fRefillTime = 0.3f;

	/// <summary>
	/// Constrator
	/// </summary>
	public IxProjectShadow()
	{
		// A second construction logs a warning and returns with its own fields unset; ms_kSig
		// keeps the first instance.
		if (ms_kSig != null)
		{
			Debug.LogWarning("This is a singlon: " + this.ToString());
			return;
		}

		ms_kSig = this;

		m_bFullFill = false;
		m_hsCastGO = new HashSet<GameObject>();
		m_listRealCastGO = new List<GameObject>();
		m_fMaxCastRadius = 100.0f;

		Shader.SetGlobalColor(IxProjectShadow.PROJECT_SHADOW_COLOR, new Color(0.55f, 0.55f, 0.55f));
	}

	/// <summary>
	/// 创建渲染纹理和投影摄像机
	/// </summary>
	public void Create(int iRTWidth, int iRTHeight)
	{
		// Calling Create again releases the previous render texture before making a new one.
		if (null != m_kTexRT)
		{
			m_kTexRT.Release();
			m_kTexRT = null;
		}

		// The texture has a 16-bit depth buffer.
		m_kTexRT = new RenderTexture(iRTWidth, iRTHeight, 16);
		m_kTexRT.anisoLevel = 0;
		m_kTexRT.antiAliasing = 1;
		m_kTexRT.filterMode = FilterMode.Bilinear;
		m_kTexRT.wrapMode = TextureWrapMode.Clamp;
		m_kTexRT.format = RenderTextureFormat.ARGB32;
		m_kTexRT.isCubemap = false;
		m_kTexRT.generateMips = false;
		m_kTexRT.Create();
		GameObject.DontDestroyOnLoad(m_kTexRT);

		GameObject kGO = new GameObject();
		// The object is inactive and the camera is disabled, so it renders only when Render is
		// called explicitly.
		kGO.SetActive(false);
		GameObject.DontDestroyOnLoad(kGO);
		m_kRenderShadowCamera = kGO.AddComponent<Camera>();
		m_kRenderShadowCamera.name = "Project Shadow Camera";
		m_kRenderShadowCamera.enabled = false;
		// An empty culling mask makes the first Render below only clear the texture to white.
		m_kRenderShadowCamera.cullingMask = 0;
		m_kRenderShadowCamera.orthographic = true;
		m_kRenderShadowCamera.clearFlags = CameraClearFlags.SolidColor;
		m_kRenderShadowCamera.backgroundColor = Color.white;
		m_kRenderShadowCamera.nearClipPlane = 0.1f;
		m_kRenderShadowCamera.farClipPlane = 100.0f;
		m_kRenderShadowCamera.aspect = 1.0f;
		m_kRenderShadowCamera.useOcclusionCulling = false;
		m_kRenderShadowCamera.depthTextureMode = DepthTextureMode.None;
		m_kRenderShadowCamera.targetTexture = m_kTexRT;
		m_kCameraTRS = m_kRenderShadowCamera.transform;

		m_kRenderShadowShader = Shader.Find("IX_WTF/ForProjectShadow");
		// A null tag replaces the shader of every object the camera draws with the projection
		// shader.
		m_kRenderShadowCamera.SetReplacementShader(m_kRenderShadowShader, null);

		m_kRenderShadowCamera.Render();

		Shader.SetGlobalTexture(PROJECT_SHADOW_TEXTURE_NAME, m_kTexRT);

		//クリアされない1px
		Rect kRect = new Rect(1, 1, m_kTexRT.width - 2, m_kTexRT.height - 2) ;
		// With a 256x256 texture this rect is (1,1,254,254), which leaves a one-pixel white
		// border. Because the wrap mode is Clamp, lookups outside the projected area read that
		// white border.
		m_kRenderShadowCamera.pixelRect = kRect;
		m_bFullFill = true;
	}

	/// <summary>
	/// 释放
	/// </summary>
	public void Release()
	{
		if (null != m_kTexRT)
		{
			m_kTexRT.Release();
			GameObject.Destroy(m_kTexRT);
			m_kTexRT = null;
		}

		if (null != m_kRenderShadowCamera)
		{
			GameObject.Destroy(m_kRenderShadowCamera.gameObject);
			m_kRenderShadowCamera = null;
		}

		m_kCameraTRS = null;
		m_kRenderShadowShader = null;

		// Clearing the singleton lets a later constructor register a new instance.
		ms_kSig = null;
	}

	/// <summary>
	/// 设置影子颜色
	/// </summary>
	/// <param name="kColor"></param>
	public void SetShadowColor(Color kColor)
	{
		Shader.SetGlobalColor(IxProjectShadow.PROJECT_SHADOW_COLOR, kColor);
	}

	/// <summary>
	/// 方向
	/// </summary>
	/// <param name="vec3CastDir"></param>
	public void SetCastDir(Vector3 vec3CastDir)
	{
		m_vec3CastDir = vec3CastDir;
		m_vec3CastDir.Normalize();
	}

	/// <summary>
	/// 增加
	/// </summary>
	/// <param name="kGO"></param>
	public void AddCaster(GameObject kGO)
	{
		m_hsCastGO.Add(kGO);
	}

	/// <summary>
	/// 移除
	/// </summary>
	/// <param name="kGO"></param>
	public void RemoveCaster(GameObject kGO)
	{
		m_hsCastGO.Remove(kGO);
	}

	/// <summary>
	/// 投影者
	/// </summary>
	/// <param name="listGO"></param>
	public void SetCasters(List<GameObject> listGO)
	{
		m_hsCastGO.Clear();
		for(int i = 0; i < listGO.Count; ++i)
		{
			m_hsCastGO.Add(listGO[i]);
		}
	}

	/// <summary>
	/// 设置主要的投影源
	/// </summary>
	/// <param name="kGO"></param>
	public void SetMainCaster(GameObject kGO)
	{
		m_kMainGO = kGO;
	}

	/// <summary>
	/// 最大距离
	/// </summary>
	public float maxCastRadius
	{
		get { return m_fMaxCastRadius; }
		set { m_fMaxCastRadius = value; }
	}

	/// <summary>
	/// 清除
	/// </summary>
	public void ClearCaster()
	{
		m_hsCastGO.Clear();
	}

	/// <summary>
	/// Builds the per-frame cast list. With a main caster, other objects farther away than
	/// m_fMaxCastRadius are dropped; every object that passes must also be inside Camera.main's
	/// frustum.
	/// </summary>
	protected void EvaluateRealCasts()
	{
		m_listRealCastGO.Clear();

		GameObject kGO;
		float fSqrDist;
		float fRadSqrt;

		// Squaring float.MaxValue would overflow to infinity, so it is kept as it is. A radius of
		// 100 gives 10000.
		if (m_fMaxCastRadius < float.MaxValue)
		{
			fRadSqrt = m_fMaxCastRadius * m_fMaxCastRadius;
		}
		else
		{
			fRadSqrt = float.MaxValue;
		}

		Camera kCamera = Camera.main;

		HashSet<GameObject>.Enumerator itr = m_hsCastGO.GetEnumerator();
		while (itr.MoveNext())
		{
			kGO = itr.Current;

			//主要的是一定要投影的
			if (null != m_kMainGO)
			{
				// The main caster is added even when it is outside the camera view.
				if (kGO == m_kMainGO)
				{
					m_listRealCastGO.Add(kGO);
					continue;
				}

				//投影范围
				Vector3 vecOffset = kGO.transform.position - m_kMainGO.transform.position;
				fSqrDist = vecOffset.sqrMagnitude;
				if (fSqrDist > fRadSqrt)
				{
					continue;
				}
			}

			//摄像机内
            if (IzMisc.IsObjectInViewFrustum(kCamera, kGO))
            {
                m_listRealCastGO.Add(kGO);
            }
		}
	}

	/// <summary>
	/// Unites the world bounds of every collider under each caster, including inactive children.
	/// With no colliders the result is a zero-size box at the origin.
	/// </summary>
	protected Bounds ComputeTargetBounds()
	{
		Bounds kBounds = new Bounds(Vector3.zero, Vector3.zero);
		Bounds kTempBounds = new Bounds(Vector3.zero, Vector3.zero);

		GameObject kGO;
		Collider[] arrCld;
		int i, j = 0;
		int iCullingMask = 0;
		int iBoundsCount = 0;

		for (j = 0; j < m_listRealCastGO.Count; ++j)
		{
			kGO = m_listRealCastGO[j];
			// Masking with 0x1F keeps the shift within 0..31. For example, layer 8 gives bit 256.
			// Only the caster roots' layers enter the mask.
			iCullingMask |= 1 << (kGO.layer & (0x1F));

			arrCld = kGO.GetComponentsInChildren<Collider>(true);
			for (i = 0; i < arrCld.Length; ++i)
			{
				if (arrCld[i].enabled)
				{
					kTempBounds = arrCld[i].bounds;
				}
				else
				{
					// A disabled collider reports empty bounds, so it is enabled briefly and then
					// restored.
					arrCld[i].enabled = true;
					kTempBounds = arrCld[i].bounds;
					arrCld[i].enabled = false;
				}

				// The first box is assigned rather than encapsulated, so the origin is not pulled
				// into the union.
				if (0 == iBoundsCount)
				{
					kBounds = kTempBounds;
				}
				else
				{
					kBounds.Encapsulate(kTempBounds);
				}
				++iBoundsCount;
			}
		}

		// RenderShadow depends on this mask being set here before it renders.
		m_kRenderShadowCamera.cullingMask = iCullingMask;
		return kBounds;
	}

	/// <summary>
	/// Puts the viewport back to the full texture so the next RenderShadow calls clear the border
	/// as well, for m_fRefillTime.
	/// </summary>
	public void ResetFullFill()
	{
		m_bFullFill = false;

		Rect kRect = new Rect(0, 0, m_kTexRT.width, m_kTexRT.height);
		m_kRenderShadowCamera.pixelRect = kRect;
		m_fRefillTick = 0.0f;
	}

	/// <summary>
	/// 渲染投影
	/// </summary>
	public void RenderShadow()
	{
		//无物体
		if (0 == m_hsCastGO.Count)
		{
			// With no casters, the texture is only cleared to white.
			m_kRenderShadowCamera.cullingMask = 0;
			m_kRenderShadowCamera.Render();
			return;
		}

		// EvaluateRealCasts must run before ComputeTargetBounds, because the bounds are read from
		// m_listRealCastGO.
		EvaluateRealCasts();

		//最大包围
		Bounds kBounds = ComputeTargetBounds();

		//设置从光方向看像机
		Vector3 vecCamera = kBounds.center - m_vec3CastDir * 20.0f;
		// The camera sits 20 units back from the bounds centre, against the cast direction, inside
		// its 100-unit far plane.
		m_kCameraTRS.position = vecCamera;
		m_kCameraTRS.LookAt(kBounds.center);

		//求最大正方形边长
		float fFullFar = Mathf.Sqrt(4.0f * kBounds.extents.x * kBounds.extents.x + 4.0f * kBounds.extents.z * kBounds.extents.z);
		// fFullFar is the XZ diagonal of the box. The orthographic size is half the full 3D
		// diagonal. For extents (1,1,1): fFullFar = 2.828 and the size is 1.732, so the view spans
		// 3.464 and covers the box from any direction.
		float fFullHigh = Mathf.Sqrt(fFullFar * fFullFar + 4.0f * kBounds.extents.y * kBounds.extents.y) * 0.5f;

		m_kRenderShadowCamera.orthographicSize = fFullHigh;

		Matrix4x4 kShadowViewMat = IzMisc.MatrixLookAtLH(vecCamera, kBounds.center, Vector3.up);
		float fWidth = m_kRenderShadowCamera.orthographicSize * 2.0f;
		// The aspect is 1, so width equals height.
		float fHeight = fWidth * m_kRenderShadowCamera.aspect;

		Matrix4x4 kShadowProjMat = IzMisc.MatrixOrthoLH(fHeight, fWidth, m_kRenderShadowCamera.nearClipPlane, m_kRenderShadowCamera.farClipPlane);

		Matrix4x4 kShadowViewProjMat = kShadowViewMat * kShadowProjMat;
		// The matrices keep translation in their bottom row, so the product is view times
		// projection and is transposed for the shader.
		Shader.SetGlobalMatrix(PROJECT_SHADOW_MATRIX_NAME, kShadowViewProjMat.transpose);

		// 先清除底
		if (!m_bFullFill)
		{
			// While refilling, each call only clears the whole texture and draws no casters; the
			// mask is saved and restored around that clear.
			int iCullingMask = m_kRenderShadowCamera.cullingMask;
            m_kRenderShadowCamera.cullingMask = 0;
			m_kRenderShadowCamera.Render();

			m_kRenderShadowCamera.cullingMask = iCullingMask;

			//flush
            float fDT = Time.deltaTime;
            // The delta is capped at 0.1 s, so one long frame counts for no more than 0.1 s. With
            // a refill time of 0.3 s, clearing lasts at least three frames.
            if (fDT > 0.1f)
            {
                fDT = 0.1f;
            }

			m_fRefillTick += fDT;
			if (m_fRefillTick  >= m_fRefillTime)
			{
				//等底层刷新好了之后投影
				Rect kRect = new Rect(1, 1, m_kTexRT.width - 2, m_kTexRT.height - 2);
				m_kRenderShadowCamera.pixelRect = kRect;
				m_bFullFill = true;
			}
		}
		else
		{
			m_kRenderShadowCamera.Render();
		}
	}
}
