/*
 * Extends a UI Text so that <quad .../> tags show sprites inline and <a href=...>...</a> tags
 * become clickable links. Whenever the vertices are marked dirty, UpdateQuadImage strips the link
 * tags, records each link's vertex range and assigns one pooled child Image to each quad tag.
 * During mesh filling the stripped text is what gets drawn; each image is then moved onto its
 * tag's character quad, and each link gets hit boxes that OnPointerClick tests. All index math
 * assumes four vertices per character of the stripped text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// 使用规则
/// 1. <quad name=资源名 abname=资源包名 size=尺寸 width=宽度 />
/// </summary>
public class TextPic : Text, IPointerClickHandler
{
    /// <summary>
    /// Child images reused across rebuilds. Entry i shows the i-th quad tag, and entries beyond the
    /// current tag count are disabled.
    /// </summary>
    private readonly List<Image> m_ImagesPool = new List<Image>();
    /// <summary>
    /// For each quad tag in order, the index of the last vertex of the tag's final character in the
    /// mesh.
    /// </summary>
    private readonly List<int> m_ImagesVertexIndex = new List<int>();
    private readonly List<HrefInfo> m_HrefInfos = new List<HrefInfo>();

    /// <summary>
    /// Shared by every TextPic instance and cleared at the start of each GetOutputText.
    /// </summary>
    private static readonly StringBuilder s_TextBuilder = new StringBuilder();
    private static readonly Regex s_HrefRegex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);

    /// <summary>
    /// The attributes must appear in exactly this order with single spaces. Size and width accept a
    /// number with an optional trailing percent sign.
    /// </summary>
    private static readonly Regex s_Regex =
        new Regex(@"<quad name=(.+?) abname=(.+?) size=(\d*\.?\d+%?) width=(\d*\.?\d+%?) />", RegexOptions.Singleline);

    /// <summary>
    /// The text with link tags removed. The vertex indices refer to character positions in this
    /// text.
    /// </summary>
    private string m_oldOutPutText;
    public float realWidht;
    public float realHeight;
    [SerializeField]
    private HrefClickEvent m_OnHrefClick = new HrefClickEvent();
    private UnityEvent m_OnResetFinish = new UnityEvent();

    public HrefClickEvent onHrefClick
    {
        get { return m_OnHrefClick; }
        set { m_OnHrefClick = value; }
    }

    public UnityEvent onResetFinish {
        get { return m_OnResetFinish; }
        set { m_OnResetFinish = value; }
    }

    public override void SetVerticesDirty()
    {
        base.SetVerticesDirty();
        // Rebuilds the image list and link ranges here, so they are current before the queued mesh
        // rebuild fills the vertices.
        UpdateQuadImage();

    }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        base.OnPopulateMesh(vh);
    }

    protected override void OnFillVBO(List<UIVertex> vbo)
    {
        // Swaps in the stripped text only while the base class builds vertices, so the link tags
        // are not drawn but the serialized text keeps them.
        string temp = this.m_Text;
        this.m_Text = m_oldOutPutText;
        base.OnFillVBO(vbo);
        this.m_Text = temp;
        OnFillVBO_Image(vbo);
        OnFillVBO_Href(vbo);
    }

    protected void OnFillVBO_Image(List<UIVertex> vbo)
    {
        // Images whose vertex index lies past the generated vertices, such as tags cut off by
        // truncation, keep their old position.
        int textVertexCount = vbo.Count;

        for (int i = 0, count = m_ImagesVertexIndex.Count; i < count; i++)
        {
            int imageVertexIndex = m_ImagesVertexIndex[i];
            RectTransform rectTransform = m_ImagesPool[i].rectTransform;
            Vector2 imageSize = rectTransform.sizeDelta;


            // 刷新图片的位置
            if (imageVertexIndex < textVertexCount)
            {
                UIVertex character = vbo[imageVertexIndex];
                // Places the image's center half its size to the right of and above that vertex.
                // For example, a vertex at (10, -20) and a size of 30 give an anchoredPosition of
                // (25, -5).
                rectTransform.anchoredPosition = new Vector2(character.position.x + imageSize.x / 2, character.position.y + imageSize.y / 2);

                // 空出图片部分
                int start = imageVertexIndex - 3;
                // Copies the quad's first vertex over its other three vertices, so the character's
                // quad has no area and draws nothing under the image.
                for (int j = imageVertexIndex; j > start; j--)
                {
                    vbo[j] = vbo[start];
                }
            }
        }
    }

    protected void OnFillVBO_Href(List<UIVertex> vbo)
    {
        int textVertexCount = vbo.Count;
        foreach (HrefInfo hrefInfo in m_HrefInfos)
        {
            hrefInfo.boxes.Clear();
            // A link whose start lies past the generated vertices keeps no boxes and cannot be
            // clicked.
            if (hrefInfo.startIndex >= textVertexCount)
            {
                continue;
            }

            // 根据坐标顶点的变化创建Href包围框，检测用户点击
            UIVertex character;
            int i;
            character = vbo[(hrefInfo.startIndex)];
            Bounds bounds = new Bounds(character.position, Vector3.zero);
            for (i = (hrefInfo.startIndex); i <= hrefInfo.endIndex; ++i)
            {
                if (i >= textVertexCount)
                {
                    break;
                }

                character = vbo[i];
                // A vertex to the left of the current box means the link wrapped onto a new line.
                // The box is closed there and a new one starts at that vertex.
                if (character.position.x < bounds.min.x) // 换行重新添加包围框
                {
                    hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));
                    bounds = new Bounds(character.position, Vector3.zero);
                }
                else
                {
                    bounds.Encapsulate(character.position); // 扩大包围盒
                }
            }
            hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));
        }
    }
    /// <summary>
    /// Measures the laid-out text: the first vertex gives the top-left corner, and the third vertex
    /// of each character quad pushes out the right and bottom edges.
    /// </summary>
    protected void CalculateRect(List<UIVertex> vbo)
    {
        int vertexCount = vbo.Count;
        if (vertexCount <= 0)
        {
            return;
        }

        int lineCount = 0;
        // 顶点的信息 pos and uvw
        // 换行 顶点的变化 第一行的第一个的顶点是左上
        float lt_x = vbo[0].position.x;
        float lt_y = vbo[0].position.y;
        float rb_x = -1000;
        float rb_y = 1000;

        // 计算
        for (int v = 2; v < vertexCount; v += 4)
        {
            var vt = vbo[v];
            // 高度是变化的
            if (vt.position.x > rb_x)
            {
                rb_x = vt.position.x;
            }
            if (vt.position.y < rb_y)
            {
                rb_y = vt.position.y;
            }
            vt = vbo[v - 2];
            if (vt.position.x == lt_x)
            {
                lineCount += 1;
            }
        }

        // For example, a first vertex at (0, 0) and a lowest third vertex at y = -48 give a
        // realHeight of 48.
        realWidht = rb_x - lt_x;
        realHeight = lt_y - rb_y;


        StartCoroutine(resetRect());
    }

    /// <summary>
    /// Waits for the next physics step, then keeps the width, sets the height to realHeight and
    /// re-anchors the rect. A width of 200 and a height of 48 give an anchoredPosition of (100,
    /// -24). onResetFinish fires afterwards.
    /// </summary>
    IEnumerator resetRect()
    {
        yield return new WaitForFixedUpdate();
        float width = this.rectTransform.sizeDelta.x;
        this.rectTransform.sizeDelta = new Vector2(width, realHeight);
        this.rectTransform.anchoredPosition = new Vector2(0.5f * width, - 0.5f * realHeight);

        onResetFinish.Invoke();
    }




    protected void UpdateQuadImage()
    {
        m_ImagesVertexIndex.Clear();
        //process image

        m_oldOutPutText = GetOutputText();
     
        foreach (Match match in s_Regex.Matches(m_oldOutPutText))
        {
            // The position of the tag's closing '>' in the stripped text. Multiplying by four and
            // adding three gives that character's last vertex, so a tag ending at position 5 maps
            // to vertex 23.
            int index = match.Index + match.Length - 1;
            int endIndex = index * 4 + 3;
            m_ImagesVertexIndex.Add(endIndex);

            // Destroyed images are dropped first. An empty pool is then refilled from existing
            // child Images before any new one is created.
            m_ImagesPool.RemoveAll(img => img == null);
            if (m_ImagesPool.Count == 0)
            {
                GetComponentsInChildren<Image>(m_ImagesPool);
            }

            string name = match.Groups[1].Value;
            // A new child Image is created only when there are more tags than pooled images.
            if (m_ImagesVertexIndex.Count > m_ImagesPool.Count)
            {
                var resources = new GameObject(name);
                resources.AddComponent<Image>();
                resources.layer = gameObject.layer;

                RectTransform rectTransform = resources.transform as RectTransform;
                if (rectTransform)
                {
                    rectTransform.SetParent(this.rectTransform);
                    rectTransform.localPosition = Vector3.zero;
                    rectTransform.localRotation = Quaternion.identity;
                    rectTransform.localScale = Vector3.one;
                }
                m_ImagesPool.Add(resources.GetComponent<Image>());
            }

            string abname = match.Groups[2].Value;
            // A trailing percent sign is dropped, so "20%" and "20" both give a 20-unit square.
            float size = float.Parse(match.Groups[3].Value.TrimEnd('%'));

            Image image = m_ImagesPool[m_ImagesVertexIndex.Count - 1];
            // Loads the sprite from Resources by the name attribute, but only when the image does
            // not already show a sprite with that name.
            if (image.sprite == null || image.sprite.name != name)
            {
                image.sprite = Resources.Load<Sprite>(name);
            }

            image.rectTransform.sizeDelta = new Vector2(size, size);
            image.enabled = true;
        }
        // Hides pooled images left over from an earlier text that had more quad tags.
        for (int i = m_ImagesVertexIndex.Count; i < m_ImagesPool.Count; i++)
        {
            if (m_ImagesPool[i])
            {
                m_ImagesPool[i].enabled = false;
            }
        }
    }

    protected string GetOutputText()
    {
        s_TextBuilder.Length = 0;
        m_HrefInfos.Clear();
        int indexText = 0;
        foreach (Match match in s_HrefRegex.Matches(text))
        {
            // Copies the plain text before this link, then only the link's inner text, so both
            // tags are dropped.
            s_TextBuilder.Append(text.Substring(indexText, match.Index - indexText));

            Group group = match.Groups[1];
            // For "ab<a href=x>cd</a>" the builder holds "ab" at this point, so startIndex is 8
            // and endIndex is (2 + 2 - 1) * 4 + 3 = 15.
            HrefInfo hrefInfo = new HrefInfo
            {
                startIndex = s_TextBuilder.Length * 4, // 超链接里的文本起始顶点索引
                endIndex = (s_TextBuilder.Length + match.Groups[2].Length - 1) * 4 + 3,
                name = group.Value
            };
            m_HrefInfos.Add(hrefInfo);

            s_TextBuilder.Append(match.Groups[2].Value);
            indexText = match.Index + match.Length;
        }
        s_TextBuilder.Append(text.Substring(indexText, text.Length - indexText));
        return s_TextBuilder.ToString();
    }

    /// <summary>
    /// 点击事件检测是否点击到超链接文本
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        Vector2 lp;
        // Converts the click into the rect's local space, the same space as the mesh vertices the
        // boxes were built from.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out lp);
        	
        foreach (HrefInfo hrefInfo in m_HrefInfos)
        {
		List<Rect> boxes = hrefInfo.boxes;
		for(int i = 0; i < boxes.Count; ++i)
		{
			if(boxes[i].Contains(lp))
			{
				// Only the first link whose box contains the point is reported.
				m_OnHrefClick.Invoke(hrefInfo.name);
				return;
			}
		}
        }
    }

    private class HrefInfo
    {
        public int startIndex;
        public int endIndex;
        public string name;
        public readonly List<Rect> boxes = new List<Rect>();
    }
}
