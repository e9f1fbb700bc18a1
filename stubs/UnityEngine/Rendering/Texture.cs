// Stand-in for Unity's UnityEngine.Texture, Texture2D and RenderTexture (engine not available
// here): size and sampling settings kept as data; no pixels are uploaded or drawn.
namespace UnityEngine
{
	public class Texture : Object
	{
		internal int m_Width;
		internal int m_Height;
		TextureWrapMode m_WrapMode;
		FilterMode m_FilterMode = FilterMode.Bilinear;
		int m_AnisoLevel = 1;

		public Texture()
		{
		}

		public virtual int width { get { return m_Width; } set { m_Width = value; } }
		public virtual int height { get { return m_Height; } set { m_Height = value; } }
		public TextureWrapMode wrapMode { get { return m_WrapMode; } set { m_WrapMode = value; } }
		public FilterMode filterMode { get { return m_FilterMode; } set { m_FilterMode = value; } }
		public int anisoLevel { get { return m_AnisoLevel; } set { m_AnisoLevel = value; } }
	}

	public sealed class Texture2D : Texture
	{
		internal Texture2D()
		{
		}

		public Texture2D(int width, int height)
		{
			m_Width = width;
			m_Height = height;
		}
	}

	public sealed class RenderTexture : Texture
	{
		int m_AntiAliasing = 1;
		RenderTextureFormat m_Format;
		bool m_IsCubemap;
		bool m_GenerateMips = true;
		bool m_Created;

		internal RenderTexture()
		{
		}

		public RenderTexture(int width, int height, int depth)
		{
			m_Width = width;
			m_Height = height;
		}

		public int antiAliasing { get { return m_AntiAliasing; } set { m_AntiAliasing = value; } }
		public RenderTextureFormat format { get { return m_Format; } set { m_Format = value; } }
		public bool isCubemap { get { return m_IsCubemap; } set { m_IsCubemap = value; } }
		public bool generateMips { get { return m_GenerateMips; } set { m_GenerateMips = value; } }

		/// <summary>Marks the texture created (there is no GPU memory to allocate here).</summary>
		public bool Create()
		{
			m_Created = true;
			return true;
		}

		public void Release()
		{
			m_Created = false;
		}
	}
}
