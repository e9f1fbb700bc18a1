/*
 * Renders UI text with inline emoticon sprites, underlines and clickable links by stripping the
 * markup before layout. Setting text runs OnBeforeValueChange, which puts a placeholder glyph
 * where each emoticon code was, removes <u> and <a href=...> tags, and shifts the recorded
 * emoticon, underline and link character positions so they index the stripped string kept in
 * processedStr. OnFillVBO lays out processedStr, writes sprite UVs into uv1 of placeholder quads,
 * appends underline quads and turns link character ranges into rectangles in areaForClass. A click
 * is tested against those rectangles and reports the link's href, split on commas, through
 * OnClick. UpdateEmoticon must have built the UV map for every code before text using it is drawn.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Text component that owns all parsing state; positions in emoIndex, m_listUnderlineTargetPos
    /// and charsIdForClass are only valid for the processedStr produced by the same parse.
    /// </summary>
    [Serializable]
    [AddComponentMenu("UI/RichText", 50)]
    [ExecuteInEditMode]
    [RequireComponent(typeof(RectTransform), typeof(CanvasRenderer))]
    public class RichText : Text, IPointerClickHandler
    {

        /// <summary>
        /// Receives the clicked link's href split on commas, or an empty array when the click hits
        /// no link area.
        /// </summary>
        public delegate void OnClickCallBack(string [] args);

		public delegate Sprite SPRITE_CALLBACK (string spriteName);
		/// <summary>
		/// Static, so one resolver serves every RichText; Awake consults it to replace the
		/// inspector sprites by name.
		/// </summary>
		public static SPRITE_CALLBACK OnSpriteCallBack;

        /// <summary>
        /// Inserted once per recognised emoticon so the text generator reserves exactly one glyph
        /// quad, which OnFillVBO then retextures through uv1.
        /// </summary>
        string m_OccupyChar = "藏";
        /// <summary>
        /// Maps an emoticon code to its four sprite UVs, in the same corner order as a glyph quad's
        /// vertices.
        /// </summary>
        IDictionary<string, List<Vector2>> m_UVMap = new Dictionary<string, List<Vector2>>();
		/// <summary>
		/// Codes recognised after m_EmoStartChar; index i lines up with m_EmoticonStrName[i] and
		/// m_EmoticonObj[i].
		/// </summary>
		public List<string> m_EmoticonStr;
		public List<string> m_EmoticonStrName;
		public List<Object> m_EmoticonObj;

        char m_EmoStartChar = '[';
        /// <summary>
        /// Number of characters read after the start char as the code, so with 2 the input "[ab]"
        /// yields the code "ab".
        /// </summary>
        int m_EmoStrLength = 2;
        public int emoStrLength { get { return m_EmoStrLength; } set { m_EmoStrLength = value; } }

        /// <summary>
        /// Filled by EmoStrParser with each emoticon's position in the raw, unparsed input.
        /// </summary>
        IList<int> m_EmoStartPos;

        public Camera canvasCamera;
        public ScrollRect scrollRect;
        public bool onlyColorChanged;

        string[] splittedStr;
        TextGenerator cTextGen;
        IList<Vector2> m_listUnderlineTargetPos;
        /// <summary>
        /// Character index of each placeholder in processedStr, ascending, after all tag
        /// adjustments.
        /// </summary>
        IList<int> emoIndex = new List<int>();
        /// <summary>
        /// Emoticon codes in the order they appear, so emoStrList[n] belongs to emoIndex[n].
        /// </summary>
        IList<string> emoStrList = new List<string>();
        StringBuilder sb = new StringBuilder();
        /// <summary>
        /// For each link key, one set of hit rectangles per occurrence, with one rectangle per text
        /// line the link covers.
        /// </summary>
        public Dictionary<string, List<HashSet<Rect>>> areaForClass = new Dictionary<string, List<HashSet<Rect>>>();
        /// <summary>
        /// Link key ("href,splitIndex") to inclusive [first, last] character index pairs in
        /// processedStr.
        /// </summary>
        public Dictionary<string, List<int[]>> charsIdForClass = new Dictionary<string, List<int[]>>();
        /// <summary>
        /// Underline thickness as a fraction of the first glyph's height; 0.1 on a 20-unit glyph
        /// gives 2 units.
        /// </summary>
        public double m_dUnderlineWidth = 0.1;
        public double m_dUnderlineOffsetY = -0.2;
        public double m_dUnderlineFrontExtend = 2d;
        public double m_dUnderlineTailExtend = 2d;
        /// <summary>
        /// One entry per link: x is where "&lt;a href=" starts and y where "&lt;/a&gt;" starts
        /// (indices in the underline-stripped string), z is the href length and w the link text
        /// length.
        /// </summary>
        IList<Vector4> m_listHyperLinkMarkPos = new List<Vector4>();

        /// <summary>
        /// Creates empty emoticon lists so Awake and UpdateEmoticon always have lists to iterate.
        /// </summary>
        public RichText ()
		{
			m_EmoticonStr = new List<string>();
			m_EmoticonStrName = new List<string>();
			m_EmoticonObj = new List<Object>();

        }
 
        /// <summary>
        /// Markup-free text that OnFillVBO lays out; its character indices are the ones all
        /// recorded positions refer to.
        /// </summary>
        protected string processedStr;
        protected override void Awake ()
        {
			base.Awake ();
			// Sprites are resolved before UpdateEmoticon reads them; m_EmoticonObj must hold at
			// least as many entries as m_EmoticonStrName, and without a callback the
			// inspector-assigned objects stay in place.
			for (int i=0; i<m_EmoticonStrName.Count; i++) {
				if(OnSpriteCallBack != null)
				{
					m_EmoticonObj[i] = OnSpriteCallBack(m_EmoticonStrName[i]);
				}
			}
            UpdateEmoticon();
            RectTransform selfRect = gameObject.transform as RectTransform;
            // OnTextClick measures clicks from the transform position, which is the pivot, so the
            // pivot is set to the rect's bottom-left corner.
            selfRect.pivot = Vector2.zero;
        }


        public OnClickCallBack OnClick;

        [TextArea(3, 10)]
        //Support for editting text in Inspector
        public string mText = string.Empty;

        public string text
        {
			get	{
				return base.text;
			}
            set
            {
				// Null or empty clears the text, the processed text and all link data; returning
				// when the text is already empty avoids redundant dirtying.
				if (string.IsNullOrEmpty(value))
				{
					if (string.IsNullOrEmpty(text))
						return;
					base.text = string.Empty;
					processedStr = string.Empty;

                    if (Application.platform == RuntimePlatform.WindowsEditor)
                    {
                        mText = string.Empty;
                    }
                    
                    // Clearing the areas stops clicks from matching rectangles of text that is
                    // gone.
                    charsIdForClass.Clear();
                    areaForClass.Clear();
                    SetVerticesDirty();
				}
				else if (base.text != value)
				{
					// A colour-only change is parsed without a full rebuild; OnFillVBO then keeps
					// the existing link areas.
					if (!onlyColorChanged) {
						// base.text receives the stripped text rather than the markup; mText keeps
						// the raw markup only when running in the Windows editor.
						base.text = OnBeforeValueChange(value);
						if (Application.platform == RuntimePlatform.WindowsEditor) {
							mText = value;
						}
						SetAllDirty();
					} else {
						base.text = value;
						// Return value is discarded: the call is made for its side effects on
						// processedStr, emoIndex, underline ranges and link ranges.
						OnBeforeValueChange(value);
					}
                }
            }
        }
        /// <summary>
        /// Regex.Split keeps captured groups, so each link yields its href, its text and
        /// "&lt;/a&gt;" as separate array elements; the href cannot contain '&gt;', whitespace or
        /// newlines.
        /// </summary>
        private static Regex _regex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);
        /// <summary>
        /// Split yields "&lt;u&gt;" followed by the underlined text as separate elements, which
        /// HyperMarkParser relies on to find underlined runs.
        /// </summary>
        private static Regex _uRegex = new Regex(@"(<u>)(.*?)</u>", RegexOptions.Singleline);


        /// <summary>
        /// This function will eliminate unnecessary tags, then parse emoticon to process V-index
        /// </summary>
        /// <param name="strToParse"></param>
        /// <returns>Stripped text removing all tags</returns>
        private string OnBeforeValueChange(string strToParse)
        {
            // Stages run in a fixed order: emoticons become placeholders, then <u> tags are
            // removed, then links; each later stage works on the previous stage's output, so
            // earlier recorded indices are shifted afterwards.
            m_listHyperLinkMarkPos.Clear ();
            strToParse = StrProcessor(strToParse);
            string strippedStr;
            HyperMarkParser(strToParse, "<u>", _uRegex, out strippedStr, out m_listUnderlineTargetPos);
            strToParse = strippedStr;

            // Needs the underline ranges produced just before to move emoIndex from the tagged
            // string to the underline-stripped one.
            ReprocessEmoIndex();

            int offsetIndex = 0;
            string strId;
            StringBuilder strIdBuilder = new StringBuilder();
            int incrementForIndex = 0;
            // Example: "ab<a href=X>cd</a>ef" splits into ["ab", "X", "cd", "</a>", "ef"], and
            // processedStr becomes "abcdef".
            splittedStr = _regex.Split(strToParse);
            int index = 0;
            sb.Length = 0;
            sb.EnsureCapacity(strToParse.Length);
            charsIdForClass.Clear();
            foreach (string single in splittedStr)
            {
                strIdBuilder.Remove(0, strIdBuilder.Length);
                strIdBuilder.Append(single);
                strIdBuilder.Append(",");
                strIdBuilder.Append(index);
                strId = strIdBuilder.ToString();
                // An element two places before "</a>" is a captured href, and the next element is
                // that link's text.
                if (index + 2 < splittedStr.Length && splittedStr[index + 2].CompareTo("</a>") == 0)
                {
                    // Inclusive range of the link text in processedStr; in the example sb holds
                    // "ab", so "cd" gives {2, 3}.
                    int[] arr = { sb.Length, sb.Length + splittedStr[index + 1].Length - 1 };
                    if (charsIdForClass.ContainsKey(strId))
                    {
                        charsIdForClass[strId].Add(arr);
                    }
                    else
                    {
                        charsIdForClass.Add(strId, new List<int[]>() { arr });
                    }
                    //Add hyper link start index to list m_listHyperLinkMarkPos
                    m_listHyperLinkMarkPos.Add(new Vector4(incrementForIndex, incrementForIndex + 9 + splittedStr[index].Length + splittedStr[index + 1].Length
                        , splittedStr[index].Length, splittedStr[index + 1].Length));
                    // 13 counts "<a href=" (8), ">" (1) and "</a>" (4), plus the href, removed per
                    // link; 9 is the opening tag without the href. In the example the mark is (2,
                    // 14, 1, 2) and offsetIndex becomes 14.
                    offsetIndex += 13 + splittedStr[index].Length;
                    incrementForIndex += 9;
                }

                else if (single.CompareTo("</a>") != 0 && single.CompareTo(string.Empty) != 0)
                {
                    // The href element is never appended because the branch above takes it; "</a>"
                    // elements and empty pieces are dropped here.
                    sb.Append(single);
                }
                index++;
                // Advancing by every element's length keeps incrementForIndex equal to the
                // position in the underline-stripped string, which is what the marks' x and y
                // refer to.
                incrementForIndex += single.Length;
            }
            processedStr = sb.ToString();

            //Ajust emoIndex
            int incre = 0;
            for (int i = 0; i < emoIndex.Count; i++)
            {
                // Past the last closing tag (y + 4), every link's tags precede the emoticon, so
                // the whole offsetIndex is removed.
                if (m_listHyperLinkMarkPos.Count > 0 && emoIndex[i] >= m_listHyperLinkMarkPos[m_listHyperLinkMarkPos.Count - 1].y + 4)
                {
                    emoIndex[i] -= offsetIndex;
                    continue;
                }
                incre = 0;
                for (int k = 0; k < m_listHyperLinkMarkPos.Count; k++)
                {
                    if (emoIndex[i] < m_listHyperLinkMarkPos[k].x)
                    {
                        // Before link k: only the tags of earlier links, summed in incre, precede
                        // it.
                        emoIndex[i] -= incre;
                        break;
                    }
                    if (emoIndex[i] < m_listHyperLinkMarkPos[k].y)
                    {
                        // Inside link k's text: earlier links plus this link's opening tag precede
                        // it.
                        emoIndex[i] -= incre + 9 + (int)m_listHyperLinkMarkPos[k].z;
                        break;
                    }
                    // Link k lies entirely before this position, so its full tag length is added
                    // to incre.
                    incre += 13 + (int)m_listHyperLinkMarkPos[k].z;
                }
            }

            //Ajust underline
            //Underline positions are charIdx, not the same as elsewhere
            for (int i = 0; i < m_listUnderlineTargetPos.Count; i++)
            {
                if (m_listHyperLinkMarkPos.Count > 0 && m_listUnderlineTargetPos[i].x >= m_listHyperLinkMarkPos[m_listHyperLinkMarkPos.Count - 1].y + 4)
                {
                    m_listUnderlineTargetPos[i] -= new Vector2(offsetIndex, offsetIndex);
                    continue;
                }
                incre = 0;
                for (int j = 0; j < m_listHyperLinkMarkPos.Count; j++)
                {
                    if (m_listUnderlineTargetPos[i].x < m_listHyperLinkMarkPos[j].x && m_listUnderlineTargetPos[i].y < m_listHyperLinkMarkPos[j].x)
                    {
                        m_listUnderlineTargetPos[i] -= new Vector2(incre, incre);
                        break;
                    }
                    else if (m_listUnderlineTargetPos[i].x < m_listHyperLinkMarkPos[j].y && m_listUnderlineTargetPos[i].y < m_listHyperLinkMarkPos[j].y)
                    {
                        m_listUnderlineTargetPos[i] -= new Vector2(incre + 9 + (int)m_listHyperLinkMarkPos[j].z, incre + 9 + (int)m_listHyperLinkMarkPos[j].z);
                        break;
                    }
                    incre += 13 + (int)m_listHyperLinkMarkPos[j].z;
                }
            }

            // Same text as processedStr; the setter stores it in base.text.
            return sb.ToString();

        }

        /// <summary>
        /// parseEmoToIdx 
        /// </summary>
        /// <param name="input"></param>
        /// <returns>Stripped text removing all emoticon tags</returns>
        protected string StrProcessor(string input)
        {
            // Local builder, separate from the sb field used by OnBeforeValueChange.
            StringBuilder sb = new StringBuilder();
            IList<string> substrings;
            int cost = 0;
            EmoStrParser(input, out substrings, out m_EmoStartPos, out emoStrList);

            emoIndex.Clear();
            // Example: substrings ["hi", "yo"] give "hi藏yo" and emoIndex [2]; cost counts the
            // placeholder so later indices stay correct.
            for (int i = 0; i < substrings.Count; i++)
            {
                sb.Append(substrings[i]);
                cost += substrings[i].Length;
                if (i != substrings.Count - 1)
                {
                    sb.Append(m_OccupyChar);
                    emoIndex.Add(cost);
                    cost += 1;
                }
            }
            return sb.ToString();
        }



        protected override void OnFillVBO(List<UIVertex> vbo)
        {
            if (this.material != null)
            {
                // 3000 is the standard render queue value for transparent geometry.
                this.material.renderQueue = 3000;
            }
            
            if (font == null)
                return;
            
            Vector2 extents = this.rectTransform.rect.size;
            TextGenerationSettings setting = GetGenerationSettings(extents); 
            // Lays out processedStr, so quad n belongs to character n of the stripped text,
            // matching emoIndex and the underline and link ranges.
            cachedTextGenerator.Populate (processedStr, setting);
                        
            Rect rect = this.rectTransform.rect;
            
            Vector2 textAnchorPivot = Text.GetTextAnchorPivot(alignment);
            Vector2 refPoint = Vector2.zero;
            refPoint.x = (textAnchorPivot.x == 1 ? rect.xMax : rect.xMin);
            refPoint.y = (textAnchorPivot.y == 0 ? rect.yMin : rect.yMax);
            
            // Pixel-snapping shift of the anchor reference point, applied to every vertex only
            // when it is non-zero.
            Vector2 roundingOffset = PixelAdjustPoint(refPoint) - refPoint;
            IList<UIVertex> temp_Verts = cachedTextGenerator.verts;
            float unitsPerPixel = 1/pixelsPerUnit;
            int vertCount = temp_Verts.Count;
            
            // Cursors into emoIndex and into the four vertices of the current emoticon quad.
            int currentEmoticonIdx=0, currentEmoVertexIdx=0;
            if (roundingOffset != Vector2.zero) {
                for (int i = 0; i < vertCount; ++i) {
                    UIVertex tmpVert = temp_Verts[i];
                    
                    tmpVert.position *= unitsPerPixel;
                    tmpVert.position.x += roundingOffset.x;
                    tmpVert.position.y += roundingOffset.y;
                    //添加图片所需要的uv坐标，使用的是uv的channel1,canvas的aditionshader需要设置为uv1
                    if(currentEmoticonIdx < emoIndex.Count && i/4 == emoIndex[currentEmoticonIdx])
                    {
                        // i / 4 is the character index; with emoIndex [2], vertices 8 to 11 get
                        // the four UVs of emoStrList[0]. The code must be in m_UVMap, or the
                        // lookup throws.
                        tmpVert.uv1 = m_UVMap[emoStrList[currentEmoticonIdx]][currentEmoVertexIdx];
                        currentEmoVertexIdx ++;
                        if(currentEmoVertexIdx >= 4)
                        {
                            currentEmoVertexIdx = 0;
                            currentEmoticonIdx ++;
                        }
                    }
                    else
                    {
                        // Zero uv1 marks vertices that belong to ordinary glyphs.
                        tmpVert.uv1 = Vector2.zero;
                    }
                    vbo.Add(tmpVert);
                }
            } else {
                // Same copy as above without the rounding offset.
                for (int i = 0; i < vertCount; ++i) {
                    UIVertex tmpVert = temp_Verts[i];
                    tmpVert.position *= unitsPerPixel;
                    //添加图片所需要的uv坐标，使用的是uv的channel1,canvas的aditionshader需要设置为uv1
                    if(currentEmoticonIdx < emoIndex.Count && i/4 == emoIndex[currentEmoticonIdx])
                    {
                        tmpVert.uv1 = m_UVMap[emoStrList[currentEmoticonIdx]][currentEmoVertexIdx];
                        currentEmoVertexIdx ++;
                        if(currentEmoVertexIdx >= 4)
                        {
                            currentEmoVertexIdx = 0;
                            currentEmoticonIdx ++;
                        }
                    }
                    else
                    {
                        tmpVert.uv1 = Vector2.zero;
                    }
                    vbo.Add(tmpVert);
                }
            }

            // The first quad supplies the glyph height used for underline thickness.
            if (vbo.Count < 4)
                return;
            
            UIVertex vert2 = vbo[0];

            //recreate underline ui
            double underlineHeight = (vert2.position.y - vbo[2].position.y)*m_dUnderlineWidth;
            UIVertex templeVert;
            double underlineHeightTemp = (vert2.position.y - vbo[2].position.y);
            // Baseline for the current underline run: the bottom of a glyph quad, whose vertex 3
            // is its bottom-left corner.
            double lineTemp = vbo[3].position.y;
            if (m_listUnderlineTargetPos!=null)
            {
                for(int i = 0; i < m_listUnderlineTargetPos.Count; i++ )
                {
                    // Ranges whose first character has no quad in vbo are skipped.
                    if (m_listUnderlineTargetPos[i].x * 4 > vbo.Count - 1) continue;
                    lineTemp = vbo[(int)m_listUnderlineTargetPos[i].x * 4 + 3].position.y;
                    for (int j = (int)m_listUnderlineTargetPos[i].x; j <= (int)m_listUnderlineTargetPos[i].y; j++)
                    {
                        int index = 4 * j;
                        if (index > temp_Verts.Count - 1) {
                            continue;
                        }
                        var vert1 = vbo[index + 2];
                        var vert2_temp = vbo[index + 3];
                        // A bottom shifted by more than a glyph height means the range wrapped to
                        // a new line, so the underline follows that line; smaller shifts keep one
                        // straight baseline.
                        if (Math.Abs(lineTemp - vert2_temp.position.y) > underlineHeightTemp)
                        {
                            lineTemp = vert2_temp.position.y;
                        }
                        // Emits a rectangle from the left edge minus the front extend to the right
                        // edge plus the tail extend, between lineTemp + offset and that plus the
                        // thickness, in glyph quad order: top-left, top-right, bottom-right,
                        // bottom-left.
                        for (int k = 0; k < 4; k++)
                        {
                            templeVert = vert2_temp;
                            if (k == 0)
                            {
                                templeVert = vert2_temp;
                                templeVert.position = new Vector3(
                                    (float)(vert2_temp.position.x - m_dUnderlineFrontExtend),
                                    (float)(lineTemp + underlineHeight + m_dUnderlineOffsetY),
                                    vert2_temp.position.z);
                                templeVert.uv1 = Vector2.zero;
                                templeVert.uv0 = Vector2.zero;
                            }
                            if (k == 1)
                            {
                                templeVert = vert1;
                                templeVert.position = new Vector3(
                                    (float)(vert1.position.x + m_dUnderlineTailExtend),
                                    (float)(lineTemp + underlineHeight + m_dUnderlineOffsetY),
                                    vert1.position.z);
                                templeVert.uv1 = Vector2.zero;
                                templeVert.uv0 = Vector2.zero;
                            }
                            if (k == 2)
                            {
                                templeVert = vert1;
                                templeVert.position = new Vector3(
                                    (float)(vert1.position.x + m_dUnderlineTailExtend),
                                    (float)(lineTemp + m_dUnderlineOffsetY),
                                    vert1.position.z);
                                templeVert.uv1 = Vector2.zero;
                                templeVert.uv0 = Vector2.zero;
                            }
                            if (k == 3)
                            {
                                templeVert = vert2_temp;
                                templeVert.position =
                                    new Vector3(
                                        (float)(vert2_temp.position.x - m_dUnderlineFrontExtend),
                                        (float)(lineTemp + m_dUnderlineOffsetY), vert2_temp.position.z);
                                templeVert.uv1 = Vector2.zero;
                                templeVert.uv0 = Vector2.zero;
                            }

                            vbo.Add(templeVert);
                        }
                    }
                }
            }
            
            //Compute clickable areas of hyper links
            
            if (charsIdForClass.Count == 0)
            {
                return;
            }
            // After a colour-only change the rectangles computed from the previous layout are
            // kept, and the flag is reset for the next change.
            if (onlyColorChanged && areaForClass.Count > 0)
            {
                onlyColorChanged = false;
                return;
            }
            
            // Also records that areas were built; OnTextClick treats a null cTextGen as having no
            // links.
            cTextGen = cachedTextGenerator;
            if (cTextGen == null) cTextGen = cachedTextGeneratorForLayout;
            foreach (var kv in charsIdForClass)
            {
                if (areaForClass.ContainsKey(kv.Key))
                {
                    areaForClass[kv.Key].Clear();
                }
                else
                {
                    areaForClass.Add(kv.Key, new List<HashSet<Rect>>());
                }
                for (int opportunity = 0; opportunity < kv.Value.Count; opportunity++)
                {
                    int[] arr = kv.Value[opportunity];
                    // One set per occurrence; the HashSet drops a rectangle added twice.
                    areaForClass[kv.Key].Add(new HashSet<Rect>());
                    if (cTextGen.lineCount > 1)
                    {
                        // The link spans lines when its first glyph's bottom is above its last
                        // glyph's top; if the last character has no quad, the last generated quad
                        // stands in.
                        if (cTextGen.verts[arr[0] * 4 + 2].position.y > cTextGen.verts[(arr[1] * 4 + 3 > cTextGen.vertexCount - 1 ? cTextGen.vertexCount - 4 : arr[1] * 4)].position.y)
                        {
                            for (int j = 0; j < cTextGen.lineCount - 1; j++)
                            {
                                // Start strictly inside line j: the rectangle runs from the first
                                // link glyph to the last glyph of that line.
                                if (arr[0] > cTextGen.lines[j].startCharIdx && arr[0] < cTextGen.lines[j + 1].startCharIdx)
                                {
                                    areaForClass[kv.Key][opportunity].Add(new Rect(cTextGen.verts[arr[0] * 4].position.x,
                                            cTextGen.verts[arr[0] * 4 + 3].position.y,
                                            cTextGen.verts[(cTextGen.lines[j + 1].startCharIdx - 1) * 4 + 1].position.x - cTextGen.verts[arr[0] * 4].position.x,
                                            cTextGen.lines[j].height));
                                }
                                else
                                {
                                    // The link ends on line j: the rectangle runs from the line
                                    // start to the last link glyph, and no later lines are
                                    // scanned.
                                    if (arr[1] > cTextGen.lines[j].startCharIdx)
                                    {
                                        if (arr[1] < cTextGen.lines[j + 1].startCharIdx)
                                        {
                                            areaForClass[kv.Key][opportunity].Add(new Rect(cTextGen.verts[cTextGen.lines[j].startCharIdx * 4].position.x,
                                                    cTextGen.verts[arr[1] * 4 + 3].position.y,
                                                    cTextGen.verts[arr[1] * 4 + 1].position.x - cTextGen.verts[cTextGen.lines[j].startCharIdx * 4].position.x,
                                                    cTextGen.lines[j].height));
                                            break;
                                        }
                                    }
                                    // Line j lies between start and end, or begins with the start:
                                    // the whole line is covered.
                                    if (arr[0] < cTextGen.lines[j + 1].startCharIdx)
                                    {
                                        areaForClass[kv.Key][opportunity].Add(new Rect(cTextGen.verts[cTextGen.lines[j].startCharIdx * 4].position.x,
                                                            cTextGen.verts[cTextGen.lines[j].startCharIdx * 4 + 3].position.y,
                                                            cTextGen.verts[(cTextGen.lines[j + 1].startCharIdx - 1) * 4 + 1].position.x - cTextGen.verts[cTextGen.lines[j].startCharIdx * 4].position.x,
                                                            cTextGen.lines[j].height));
                                    }
                                }
                                // Reaching the second-to-last line means the link ends on the
                                // final line, which gets a rectangle from its start to the link
                                // end.
                                if (j == cTextGen.lineCount - 2)
                                {
                                    if (arr[1] * 4 + 3 > cTextGen.vertexCount - 1)
                                    {
                                        areaForClass[kv.Key][opportunity].Add(new Rect(cTextGen.verts[cTextGen.lines[j + 1].startCharIdx * 4].position.x,
                                            cTextGen.verts[cTextGen.vertexCount - 5].position.y,
                                            cTextGen.verts[cTextGen.vertexCount - 3].position.x - cTextGen.verts[cTextGen.lines[j + 1].startCharIdx * 4].position.x,
                                            cTextGen.lines[j + 1].height));
                                    }
                                    else
                                    {
                                        areaForClass[kv.Key][opportunity].Add(new Rect(cTextGen.verts[cTextGen.lines[j + 1].startCharIdx * 4].position.x,
                                                        cTextGen.verts[arr[1] * 4 + 3].position.y,
                                                        cTextGen.verts[arr[1] * 4 + 1].position.x - cTextGen.verts[cTextGen.lines[j + 1].startCharIdx * 4].position.x,
                                                        cTextGen.lines[j + 1].height));
                                    }
                                }
                            }
                            // Multi-line areas are complete; the single-line rectangle below is
                            // skipped.
                            continue;
                        }
                    }
                    // Single-line link whose last character has no quad: the right edge comes from
                    // the last generated quad instead.
                    if (arr[1] * 4 + 3 > cTextGen.vertexCount - 1)
                    {
                        areaForClass[kv.Key][opportunity].Add(new Rect(cTextGen.verts[arr[0] * 4].position.x, cTextGen.verts[arr[0] * 4 + 3].position.y,
                            cTextGen.verts[cTextGen.vertexCount - 3].position.x - cTextGen.verts[arr[0] * 4].position.x,
                            cTextGen.verts[arr[0] * 4].position.y - cTextGen.verts[arr[0] * 4 + 3].position.y));
                    }
                    else
                    {
                        // Rectangle from the first glyph's left to the last glyph's right, with y
                        // at the first glyph's bottom and height equal to that glyph's height, in
                        // generator units rather than the scaled vbo units.
                        areaForClass[kv.Key][opportunity].Add(new Rect(cTextGen.verts[arr[0] * 4].position.x, cTextGen.verts[arr[0] * 4 + 3].position.y,
                            cTextGen.verts[arr[1] * 4 + 1].position.x - cTextGen.verts[arr[0] * 4].position.x,
                            cTextGen.verts[arr[0] * 4].position.y - cTextGen.verts[arr[0] * 4 + 3].position.y));
                    }
                }
            }
        }

        /*                            */
        /* For Image Text Processing */
        /*                            */
        
        void EmoStrParser(string input, out IList<string> substrings, out IList<int> index, out IList<string> emoStrList)
        {
            // Example with m_EmoStrLength 2 and "ab" registered: "hi[ab]yo" gives substrings
            // ["hi", "yo"], index [2] and emoStrList ["ab"].
            int currentIndex = 0;
            int indexOfEmo = 0;
            int startIndex=0;
            substrings = new List<string>();
            index = new List<int>();
            emoStrList = new List<string>();
            while (indexOfEmo >= 0)
            {
                indexOfEmo = input.IndexOf(m_EmoStartChar, currentIndex);
                if (indexOfEmo >= 0)
                {
                    // Ensures m_EmoStrLength characters exist after the start char before reading
                    // the code.
                    if (indexOfEmo + m_EmoStrLength < input.Length)
                    {
                        string temp = input.Substring(indexOfEmo + 1, m_EmoStrLength);
                        // Unregistered codes stay in the text as plain characters.
                        if (m_EmoticonStr.IndexOf(temp) >= 0)
                        {
                            emoStrList.Add(temp);
                            substrings.Add(input.Substring(startIndex, indexOfEmo - startIndex));
                            index.Add(indexOfEmo);
                            // Skips the start char, the code and a closing ']' ("[xy]"), so the next
                            // search and the next plain segment begin right after the emoticon.
                            currentIndex = indexOfEmo + m_EmoStrLength + 1;
                            // The closing bracket is optional and is skipped only when present.
                            if (currentIndex < input.Length && input[currentIndex] == ']') currentIndex++;
                            startIndex = currentIndex;
                                  
                            continue;
                        }
                        else
                        {
                            // Searches again from the character after this start char.
                            currentIndex = indexOfEmo + 1;
                        }
                    }
                    else
                    {
                        // Too close to the end for a code; the search moves forward until it
                        // passes this start char and then finds none.
                        currentIndex+=1;
                    }
                }
                else
                {
                    // The remaining text after the last emoticon, which may be empty, is always
                    // the final substring, so substrings has one more entry than emoStrList.
                    substrings.Add(input.Substring(startIndex, input.Length - startIndex));
                    break;
                }
            }
        }
        
        /// <summary>
        /// This function is used to parse href/underline target, using genric regex parser
        /// </summary>
        /// <param name="input"></param>
        /// <param name="headMark"></param>
        /// <param name="regx"></param>
        /// <param name="strippedStr"></param>
        /// <param name="targetStrPos"></param>
        void HyperMarkParser(string input, string headMark,Regex regx, out string strippedStr,out IList<Vector2> targetStrPos)
        {
            // Example: "a<u>bc</u>d" splits into ["a", "<u>", "bc", "d"], giving "abcd" and the
            // range (1, 2).
            targetStrPos = new List<Vector2>();
            StringBuilder strippedBuilder = new StringBuilder();
            string[] res = regx.Split(input);
            int cost = 0;
            if (res.Length == 1)
            {
                strippedBuilder.Append(res[0]);
            }
            else
            {
                for (int i = 0; i < res.Length; i++)
                {
                    if (i >= 1 && res[i - 1].CompareTo(headMark) == 0)
                    {
                        // Inclusive character range of the underlined run in the stripped string.
                        targetStrPos.Add(new Vector2(cost, cost + res[i].Length - 1));
                    }
                    // Only the "<u>" markers are dropped, since "</u>" is not captured and never
                    // appears in the split result.
                    if (res[i].CompareTo(headMark) != 0)
                    {
                        strippedBuilder.Append(res[i]);
                        cost += res[i].Length;
                    }
                }
            }
            strippedStr = strippedBuilder.ToString();
        }

        /// <summary>
        ///  Reprocess TemString to get accurate image V count
        /// </summary>
        void ReprocessEmoIndex()
        {
            // In the tagged string, the i-th "<u>" starts at x + 7 * i, because each earlier pair
            // removed 7 characters ("<u>" plus "</u>"), and its "</u>" starts at y + 7 * i + 4.
            IList<Vector2> underlineIndex = new List<Vector2>();
            for (int i = 0; i < m_listUnderlineTargetPos.Count; i++)
            {
                int start = i * 7 + (int)m_listUnderlineTargetPos[i].x;
                int end = i * 7 + (int)m_listUnderlineTargetPos[i].y + 4;
                underlineIndex.Add(new Vector2(start, end));
            }
            //Populate real length
            //Assuming all emoIndex is in the right order but not accurate
            //Ajust offset
            for (int i = 0; i < emoIndex.Count; i++)
            {
                // After the last closing tag all pairs precede the emoticon, so 7 per pair is
                // removed.
                if (underlineIndex.Count > 0 && emoIndex[i] > underlineIndex[underlineIndex.Count - 1].y)
                {
                    emoIndex[i] -= underlineIndex.Count * 7;
                    continue;
                }
                for (int k = 0; k < underlineIndex.Count; k++)
                {
                    if (emoIndex[i] < underlineIndex[k].x)
                    {
                        // Before pair k: only the k earlier pairs precede it.
                        emoIndex[i] -= k * 7;
                        break;
                    }
                    if (emoIndex[i] < underlineIndex[k].y)
                    {
                        // Inside pair k: earlier pairs plus this pair's "<u>". For "a<u>b藏</u>c",
                        // 5 becomes 2, its index in "ab藏c".
                        emoIndex[i] -= k * 7 + 3;
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        ///  Rebuilds the UV map of the emoticon sprites, used by OnFillVBO
        /// </summary>
        public void UpdateEmoticon()
        {
            // Rebuilt from scratch, so it must run again after the emoticon lists or sprites
            // change.
            m_UVMap.Clear();

            for (int i=0; i<m_EmoticonStr.Count; i++)
			{
				string emoKey = m_EmoticonStr[i];
				// Each entry must be a Sprite; a null or non-sprite object makes the next line
				// throw a NullReferenceException.
				var sprite = m_EmoticonObj[i] as Sprite;
				var rect = sprite.textureRect;
				float width = (float)sprite.texture.width;
				float height = (float)sprite.texture.height;
				// Normalised corners in glyph quad order: top-left, top-right, bottom-right,
				// bottom-left. A 32x32 sprite at (32, 0) on a 64x64 texture gives (0.5, 0.5), (1,
				// 0.5), (1, 0) and (0.5, 0).
				m_UVMap.Add(emoKey, new List<Vector2>() { new Vector2(rect.x / width, (rect.y + rect.height) / height), new Vector2((rect.x + rect.width) / width, (rect.y + rect.height) / height),
				                          new Vector2((rect.x + rect.width) / width, rect.y / height), new Vector2(rect.x / width, rect.y / height) });
			}
        }
        
        void OnTextClick(GameObject target, PointerEventData evtData)
        {
            // Misses still call OnClick, with this empty array.
            string[] empty = new string[0];
            if (cTextGen == null)
            {
                if (OnClick != null)
                {
                    OnClick(empty);
                }
                return;
            }
            // With canvasCamera set, the world position is converted to screen space to match the
            // pointer position; otherwise the world position is used as is.
            var pos = target.transform.position;
            if (canvasCamera != null) {
                pos = canvasCamera.WorldToScreenPoint(pos);
            }
            Vector2 delta = evtData.position - (Vector2)pos;
            // Every rectangle is tested with the first line's height instead of its own.
            int highLightHeight = cTextGen.lines[0].height;
            foreach (var kp in areaForClass)
            {
                foreach (HashSet<Rect> hashSet in kp.Value)
                {
                    foreach (Rect rect in hashSet)
                    {
                        // Each rect's y is the bottom of its first glyph quad, and the hit test
                        // spans upwards one line height from there, over the glyphs.
                        if (delta.x >= rect.x && delta.x <= rect.x + rect.width && delta.y >= rect.y && delta.y <= rect.y + highLightHeight)
                        {
                            if (OnClick != null)
                            {
                                // Drops the ",splitIndex" suffix and splits the href: the key
                                // "item,42,1" reports ["item", "42"].
                                OnClick(kp.Key.Remove(kp.Key.LastIndexOf(',')).Split(','));
                                return;
                            }
                        }
                    }
                }
            }
            if (OnClick != null)
            {
                OnClick(empty);
            }
        }

        void OnTextDrag(GameObject target, PointerEventData evtData)
        {
            // Passes the drag to the assigned ScrollRect, so the text does not block scrolling; it
            // does nothing when none is set.
            if (scrollRect != null)
            {
                scrollRect.OnDrag(evtData);
            }
        }

        void OnTextBeginDrag(GameObject target, PointerEventData evtData)
        {
            if (scrollRect != null)
            {
                scrollRect.OnBeginDrag(evtData);
            }
        }

        void OnTextEndDrag(GameObject target, PointerEventData evtData)
        {
            if (scrollRect != null)
            {
                scrollRect.OnEndDrag(evtData);
            }
        }

        /// <summary>
        /// Event system entry point for clicks on this graphic; hit testing uses this component's
        /// own transform.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            OnTextClick(gameObject, eventData);
        }
    }

}
