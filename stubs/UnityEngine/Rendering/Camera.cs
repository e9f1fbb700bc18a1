// Stand-in for Unity's UnityEngine.Camera and GeometryUtility (engine not available here): camera
// settings kept as data and Unity's projection maths really done (world <-> screen, view frustum),
// from the camera's transform, field of view / orthographic size, clip planes and pixel rect.
// Render draws nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		static readonly List<Camera> s_Cameras = new List<Camera>();

		float m_FieldOfView = 60f;
		float m_NearClipPlane = 0.3f;
		float m_FarClipPlane = 1000f;
		bool m_Orthographic;
		float m_OrthographicSize = 5f;
		float m_Aspect = -1f;
		int m_CullingMask = -1;
		CameraClearFlags m_ClearFlags = CameraClearFlags.Skybox;
		Color m_BackgroundColor = new Color(0.192156866f, 0.3019608f, 0.4745098f, 0.0196078438f);
		bool m_UseOcclusionCulling = true;
		DepthTextureMode m_DepthTextureMode;
		RenderTexture m_TargetTexture;
		Rect m_Rect = new Rect(0f, 0f, 1f, 1f);
		Shader m_ReplacementShader;
		string m_ReplacementTag;

		public Camera()
		{
			s_Cameras.Add(this);
		}

		/// <summary>The first enabled camera tagged "MainCamera" in an active object, or null.</summary>
		public static Camera main
		{
			get
			{
				s_Cameras.RemoveAll(c => (object)c == null || c.m_Destroyed);
				foreach (Camera c in s_Cameras)
				{
					GameObject go = c.gameObject;
					if (go != null && c.enabled && go.activeInHierarchy && go.CompareTag("MainCamera"))
						return c;
				}
				return null;
			}
		}

		public float nearClipPlane { get { return m_NearClipPlane; } set { m_NearClipPlane = value; } }
		public float farClipPlane { get { return m_FarClipPlane; } set { m_FarClipPlane = value; } }
		public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
		public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }
		public int cullingMask { get { return m_CullingMask; } set { m_CullingMask = value; } }
		public CameraClearFlags clearFlags { get { return m_ClearFlags; } set { m_ClearFlags = value; } }
		public Color backgroundColor { get { return m_BackgroundColor; } set { m_BackgroundColor = value; } }
		public bool useOcclusionCulling { get { return m_UseOcclusionCulling; } set { m_UseOcclusionCulling = value; } }
		public DepthTextureMode depthTextureMode { get { return m_DepthTextureMode; } set { m_DepthTextureMode = value; } }
		public RenderTexture targetTexture { get { return m_TargetTexture; } set { m_TargetTexture = value; } }

		/// <summary>Width over height: the pixel rect's unless set.</summary>
		public float aspect
		{
			get
			{
				if (m_Aspect > 0f) return m_Aspect;
				Rect pr = pixelRect;
				return pr.height > 0f ? pr.width / pr.height : 1f;
			}
			set { m_Aspect = value; }
		}

		// Size of the target: the target texture's, else the screen's.
		Vector2 TargetSize()
		{
			if (m_TargetTexture != null)
				return new Vector2(m_TargetTexture.width, m_TargetTexture.height);
			return new Vector2(Screen.width, Screen.height);
		}

		/// <summary>Where on the target the camera draws, in pixels (kept as a normalised rect, as Unity does).</summary>
		public Rect pixelRect
		{
			get
			{
				Vector2 s = TargetSize();
				return new Rect(m_Rect.x * s.x, m_Rect.y * s.y, m_Rect.width * s.x, m_Rect.height * s.y);
			}
			set
			{
				Vector2 s = TargetSize();
				float w = s.x > 0f ? s.x : 1f, h = s.y > 0f ? s.y : 1f;
				m_Rect = new Rect(value.x / w, value.y / h, value.width / w, value.height / h);
			}
		}

		public void SetReplacementShader(Shader shader, string replacementTag)
		{
			m_ReplacementShader = shader;
			m_ReplacementTag = replacementTag;
		}

		/// <summary>Nothing is drawn here.</summary>
		public void Render()
		{
		}

		// ---- projection maths ----

		Vector3 ToCameraLocal(Vector3 world)
		{
			Transform t = transform;
			return Quaternion.Inverse(t.rotation) * (world - t.position);
		}

		Vector3 FromCameraLocal(Vector3 local)
		{
			Transform t = transform;
			return t.position + t.rotation * local;
		}

		// Half extents of the view at distance z in front of the camera.
		Vector2 HalfExtentsAt(float z)
		{
			if (m_Orthographic)
				return new Vector2(m_OrthographicSize * aspect, m_OrthographicSize);
			float halfH = z * (float)Math.Tan(m_FieldOfView * Mathf.Deg2Rad * 0.5f);
			return new Vector2(halfH * aspect, halfH);
		}

		/// <summary>Screen pixels (x, y) and distance in front of the camera (z).</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = ToCameraLocal(position);
			Vector2 half = HalfExtentsAt(local.z);
			float nx = half.x != 0f ? local.x / half.x : 0f;
			float ny = half.y != 0f ? local.y / half.y : 0f;
			Rect pr = pixelRect;
			return new Vector3(pr.x + (nx + 1f) * 0.5f * pr.width, pr.y + (ny + 1f) * 0.5f * pr.height, local.z);
		}

		/// <summary>The world point at screen pixel (x, y), position.z units in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Rect pr = pixelRect;
			float nx = pr.width != 0f ? (position.x - pr.x) / pr.width * 2f - 1f : 0f;
			float ny = pr.height != 0f ? (position.y - pr.y) / pr.height * 2f - 1f : 0f;
			Vector2 half = HalfExtentsAt(position.z);
			return FromCameraLocal(new Vector3(nx * half.x, ny * half.y, position.z));
		}

		/// <summary>View matrix in Unity's convention (camera space looks down -Z).</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				Transform t = transform;
				return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(t.position, t.rotation, Vector3.one).inverse;
			}
		}

		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (m_Orthographic)
				{
					float w = m_OrthographicSize * aspect;
					return Matrix4x4.Ortho(-w, w, -m_OrthographicSize, m_OrthographicSize, m_NearClipPlane, m_FarClipPlane);
				}
				return Matrix4x4.Perspective(m_FieldOfView, aspect, m_NearClipPlane, m_FarClipPlane);
			}
		}
	}

	public sealed class GeometryUtility
	{
		/// <summary>The six frustum planes (left, right, bottom, top, near, far), normals pointing inwards.</summary>
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Matrix4x4 m = camera.projectionMatrix * camera.worldToCameraMatrix;
			Vector4 r0 = m.GetRow(0), r1 = m.GetRow(1), r2 = m.GetRow(2), r3 = m.GetRow(3);
			return new Plane[]
			{
				MakePlane(r3 + r0),
				MakePlane(r3 - r0),
				MakePlane(r3 + r1),
				MakePlane(r3 - r1),
				MakePlane(r3 + r2),
				MakePlane(r3 - r2),
			};
		}

		static Plane MakePlane(Vector4 p)
		{
			Vector3 n = new Vector3(p.x, p.y, p.z);
			float len = n.magnitude;
			if (len < 1E-12f)
				return new Plane(Vector3.up, 0f);
			return new Plane(n / len, p.w / len);
		}

		/// <summary>True unless the box lies wholly behind one of the planes.</summary>
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			Vector3 c = bounds.center, e = bounds.extents;
			foreach (Plane p in planes)
			{
				Vector3 n = p.normal;
				float r = e.x * Math.Abs(n.x) + e.y * Math.Abs(n.y) + e.z * Math.Abs(n.z);
				if (p.GetDistanceToPoint(c) + r < 0f)
					return false;
			}
			return true;
		}
	}
}
