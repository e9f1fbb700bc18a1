/*
 * Places inline images and clickable link areas over a Unity Text. Generate rewrites the text in
 * stages: "$NN" codes become runs of transparent "_" placeholders as wide as the sprite, and
 * <a=key>label</a> becomes "[label]" while the key is queued in m_link_list. It then re-measures,
 * moves placeholder runs that would be split across lines onto a new line, adds newlines above
 * lines holding images so tall sprites fit, and creates image objects over the placeholders. Last,
 * it covers each bracketed span with invisible Images, one per line spanned, whose clicks map back
 * to the queued key by object name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.UI;
using UnityEngine.Events;
using System;

/// <summary>
/// Serializable so that m_OnHrefClick can be wired up in the Inspector.
/// </summary>
[Serializable]
public class HrefClickEvent : UnityEvent<String> { }

[RequireComponent(typeof(Text))]
public class MotionText : MonoBehaviour
{
    //余兑换占位符
    const string OCCUPY_CHAR = "_";
    /// <summary>
    /// A fully transparent colour tag keeps the placeholder underscores taking up width while
    /// showing nothing.
    /// </summary>
    const string OCCUPY_PRE_STR = "<color='#00000000'>";
    const string OCCUPY_SUF_STR = "</color>";
    [SerializeField]
    HrefClickEvent m_OnHrefClick = new HrefClickEvent();
    /// <summary>
    /// Matches from "[" to the next "]", allowing at most one newline in between; any bracketed
    /// span in the text matches, and matches are paired with m_link_list entries by order.
    /// </summary>
    const string REGEX_MATCH_LINK = @"\[.*?\n?.*?\]";
    /// <summary>
    /// Matches only underscore runs inside the transparent colour tag, allowing newlines between
    /// the tags and the underscores.
    /// </summary>
    const string REGEX_MATCH_OCCUPY = @"(?<=<color='#00000000'>\n*)_+(?=\n*</color>)";

    Text m_text;    
    float m_occupyPixelWidth;
    /// <summary>
    /// Static, so the loaded sprite is cached once and shared by every MotionText.
    /// </summary>
    static Sprite m_motion_sprite;

    readonly List<string> m_motionList = new List<string>();
    readonly List<GameObject> m_imageList = new List<GameObject>();
    /// <summary>
    /// Each entry pairs a link key with the hit-area objects created for it.
    /// </summary>
    readonly List<KeyValuePair<string, List<GameObject>>> m_link_list = new List<KeyValuePair<string, List<GameObject>>>();

    public HrefClickEvent onHrefClick
    {
        get { return m_OnHrefClick; }
        set { m_OnHrefClick = value; }
    }

    public void Generate()
    {
        //整理上次残留的数据
        ClearLinks();
        ClearImages();
        m_motionList.Clear();

        // textGen is the same generator whose lines and characters are read below, so every
        // Populate call updates what those reads see.
        m_text = GetComponent<Text>();
        TextGenerator textGen = m_text.cachedTextGeneratorForLayout;

        //检测并处理表情
        {
            // Settings come from the current sizeDelta, so measured wrapping matches the rect's
            // width.
            TextGenerationSettings setting = m_text.GetGenerationSettings(m_text.rectTransform.sizeDelta);
            m_occupyPixelWidth = textGen.GetPreferredWidth(OCCUPY_CHAR, setting); //获取一个角标的像素宽度
            // Motion codes are replaced first, so m_motionList fills in text order, and each link
            // tag adds one m_link_list entry in order.
            string text = m_text.text;
            //替换表情标签为占位符
            text = Regex.Replace(text, @"\$(\d\d)", OnMatchMotionKey );
            //正则匹配超链接
            text = Regex.Replace(text, @"<a=?(.*?)>(.*?)</a>", OnMatchLinkKey);
            m_text.text = text;

            //检测一次行数
            textGen.Populate(m_text.text, setting);

            //检测占位符是否分割行(一根角标也放不下), 如果有则手动添加换行符:@"\r\n"
            Match occupyGroup = Regex.Match(m_text.text, REGEX_MATCH_OCCUPY);
            // Match indexes come from the text before any insertion, so offset counts the newlines
            // already added and shifts later positions right by that many.
            int offset = 0;
            while (occupyGroup.Success)
            {
                int pos = occupyGroup.Index + offset;
                var lines = m_text.cachedTextGeneratorForLayout.lines;
                for (int i = 0; i < lines.Count; i++)
                {                    
                    // A line that starts after the first underscore and no later than the
                    // character just after the run means the run is split; the newline goes before
                    // the colour tag so the whole run moves to the next line. E.g. a run at 10
                    // with length 3 and a line starting at 12 is split.
                    if (lines[i].startCharIdx > pos && lines[i].startCharIdx <= pos + occupyGroup.Value.Length)
                    {
                        m_text.text = m_text.text.Insert(pos - OCCUPY_PRE_STR.Length, "\n");
                        offset++;
                        //after insert string：需要重新测量
                        textGen.Populate(m_text.text, setting);
                    }
                }
                occupyGroup = occupyGroup.NextMatch();
            }

            //查找占位符信息
            Dictionary<int, float> lineHeightDic = new Dictionary<int, float>(); //行所在索引和动画高度
            // Placeholders appear in the same order the keys were added, so matchPos picks the
            // matching key.
            int matchPos = 0; //动画文本匹配数量
            occupyGroup = Regex.Match(m_text.text, REGEX_MATCH_OCCUPY);
            var newLines = m_text.cachedTextGeneratorForLayout.lines;
            while (occupyGroup.Success)
            {
                int lineIndex = GetLineIndex(newLines, occupyGroup.Index);
                // Each line keeps the height of its tallest sprite.
                if (!lineHeightDic.ContainsKey(lineIndex))
                {
                    lineHeightDic[lineIndex] = 0;
                }

                Sprite sprite = GetMotionSprite(m_motionList[matchPos]);
                if (sprite != null)
                {
                    if (sprite.rect.height > lineHeightDic[lineIndex])
                    {
                        lineHeightDic[lineIndex] = sprite.rect.height;
                    }
                }
                matchPos++;
                occupyGroup = occupyGroup.NextMatch();
            }

            // Lines are walked from last to first so that inserting at one line's start does not
            // shift the startCharIdx of lines not yet handled.
            for (int i = newLines.Count - 1; i >= 0; i--)
            {
                if (lineHeightDic.ContainsKey(i))
                {
                    int startCharIndex = newLines[i].startCharIdx;
                    // When the line already starts the text or follows a newline, one fewer
                    // newline is added. E.g. sprite height 40 at fontSize 20 gives 2 newlines, or
                    // 1 in that case.
                    int extraEnter = startCharIndex == 0 || (m_text.text[startCharIndex - 1] == '\n') ? -1 : 0;
                    m_text.text = m_text.text.Insert(startCharIndex, GetEnterByHeight(lineHeightDic[i], extraEnter));
                }
            }
            
            // Re-measures so that character positions reflect the inserted newlines.
            textGen.Populate(m_text.text, setting);

            //插入表情
            occupyGroup = Regex.Match(m_text.text, REGEX_MATCH_OCCUPY);
            matchPos = 0;
            while (occupyGroup.Success)
            {                
                // cursorPos is in pixels; dividing by pixelsPerUnit gives local units.
                Vector2 startPixelPosition = textGen.characters[occupyGroup.Index].cursorPos / m_text.pixelsPerUnit;
                Vector2 endPixelPosition = textGen.characters[occupyGroup.Index + occupyGroup.Value.Length - 1].cursorPos / m_text.pixelsPerUnit;
                // x is the centre between the first underscore's start and the last one's right
                // edge, e.g. start 100, last 120, underscore width 10 give 115; y sits fontSize
                // below the cursor for the bottom-centre pivot.
                CreateMotion(m_motionList[matchPos], new Vector2(0.5f*(startPixelPosition.x + endPixelPosition.x + m_occupyPixelWidth), startPixelPosition.y - m_text.fontSize));
                occupyGroup = occupyGroup.NextMatch();
                matchPos++;
            }
        }

        //检测并处理超链接
        {            
            Match occupyGroup = Regex.Match(m_text.text, REGEX_MATCH_LINK);
            var lines = textGen.lines;
            // Stops when either the matches or the queued links run out; i pairs each match with
            // its entry.
            for (int i = 0; occupyGroup.Success && i < m_link_list.Count; occupyGroup = occupyGroup.NextMatch(), i++)
            {
                var link = m_link_list[i];
                // Entries with an empty key, as from "<a>label</a>", get no hit areas.
                if (!string.IsNullOrEmpty(link.Key))
                {
                    int startIndex = occupyGroup.Index;
                    int endIndex = occupyGroup.Index + occupyGroup.Value.Length-1;
                    int startLine = GetLineIndex(lines, startIndex);
                    int endLine = GetLineIndex(lines, endIndex);
                    Vector2 startPixelPosition = textGen.characters[startIndex].cursorPos / m_text.pixelsPerUnit;
                    Vector2 endPixelPosition = textGen.characters[endIndex].cursorPos / m_text.pixelsPerUnit;
                    float maxWidth = m_text.rectTransform.sizeDelta.x;
                    float tempWidth = maxWidth;
                    for (int line = startLine; line <= endLine; line++)
                    {                        
                        // The name "link_" + i carries the entry index that OnLinkClick reads
                        // back.
                        Image img = new GameObject("link_" + i).AddComponent<Image>();
                        link.Value.Add(img.gameObject);
                        // Fully transparent, so the image draws nothing but still covers the link
                        // area.
                        img.color = new Color(0, 0, 0, 0);
                        img.rectTransform.SetParent(this.transform, false);
                        // A top-left pivot makes localPosition set the rect's top-left corner.
                        img.rectTransform.pivot = new Vector2(0, 1);

                        Vector2 psp = textGen.characters[lines[line].startCharIdx].cursorPos / m_text.pixelsPerUnit;
                        float xPos = startPixelPosition.x;
                        // The first line runs from the link start to the full width, middle lines
                        // are full width, and the last line runs from the line start (or, on a
                        // one-line link, from the link start) to the link end.
                        if (line < endLine)
                        {
                            if (line > startLine)
                            {
                                xPos = psp.x;
                                tempWidth = maxWidth;
                            }
                            else
                            {
                                xPos = startPixelPosition.x;
                                float delta = Mathf.Abs((startPixelPosition - psp).x);
                                // E.g. a maxWidth of 300 with the link starting 80 to the right of
                                // the line start gives a first-line width of 220.
                                tempWidth = maxWidth - delta;
                            }
                        }
                        else
                        {
                            xPos = line > startLine ? psp.x : startPixelPosition.x;
                            tempWidth = Mathf.Abs(endPixelPosition.x - xPos);
                        }

                        // Each hit area is as tall as its line, converted to local units.
                        float height = lines[line].height / m_text.pixelsPerUnit;
                        img.rectTransform.sizeDelta = new Vector2(tempWidth, height);
                        img.rectTransform.localPosition = new Vector2(xPos, psp.y);
                        UGUIClickHandler.Get(img.gameObject).onPointerClick += new UGUIClickHandler.ClickEvtDelegate(OnLinkClick);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 点击超链接
    /// </summary>
    private void OnLinkClick(GameObject target, UnityEngine.EventSystems.PointerEventData eventData)
    {
        // The entry index is parsed from the text after the last underscore in the name, e.g.
        // "link_3" gives 3; the key is sent only if that index is still within m_link_list and its
        // key is not empty.
        Debugger.Log("点击文本超链接：" + target.name);

        if (m_OnHrefClick != null)
        {
            int index = int.Parse(target.name.Substring(target.name.LastIndexOf("_") + 1));
            if (index < m_link_list.Count)
            {
                if (!string.IsNullOrEmpty(m_link_list[index].Key))
                {
                    m_OnHrefClick.Invoke(m_link_list[index].Key);
                }
            }
        }
    }

    /// <summary>
    /// Destroys every hit-area object of every link, then empties the list so the next Generate
    /// refills it in order.
    /// </summary>
    void ClearLinks()
    {
        foreach (var item in m_link_list)
        {
            foreach (var gameobj in item.Value)
            {
                Destroy(gameobj.gameObject);
            }
            item.Value.Clear();
        }
        m_link_list.Clear();
    }

    private string OnMatchLinkKey(Match match)
    {
        // Group 1 is whatever follows the optional "=", e.g. "<a=shop>Buy</a>" gives key "shop"
        // and the text "[Buy]".
        string key = match.Groups[1].Value;
        m_link_list.Add(new KeyValuePair<string, List<GameObject>>(key, new List<GameObject>()));
        return "[" + match.Groups[2].Value + "]";
    }

    /// <summary>
    /// 替换为表情占位符
    /// </summary>
    private string OnMatchMotionKey(Match match)
    {
        //分组取数字部分
        string key = match.Groups[1].Value;

        // When no sprite is found, the original "$NN" is kept and no key is added, so m_motionList
        // stays aligned with the placeholders.
        Sprite sprite = GetMotionSprite(key);
        if (sprite != null)
        {
            m_motionList.Add(key);
            return GetOccupyByWidth(sprite.rect.width);
        }

        return match.Groups[0].Value;
    }

    /// <summary>
    /// 根据表情标记获取图片
    /// </summary>
    private Sprite GetMotionSprite(string motionKey)
    {
        // Loads "test" from Resources once into the static cache; motionKey is not read, so every
        // code maps to that same sprite.
        if (m_motion_sprite == null)
        {
            m_motion_sprite = Resources.Load<Sprite>("test");
        }
        if (m_motion_sprite != null)
        {
            return m_motion_sprite;
        }
        return null;
    }

    /// <summary>
    /// 在指定位置创建表情图片
    /// </summary>
    /// <param name="motionKey">表情key</param>
    /// <param name="pos">创建位置</param>
    private void CreateMotion(string motionKey, Vector2 pos)
    {
        // The bottom-centre pivot matches the x centre and y that Generate computes; the object is
        // tracked in m_imageList so ClearImages can destroy it.
        GameObject image = new GameObject("motion" + motionKey);
        RectTransform rect = image.AddComponent<RectTransform>();
        rect.SetParent(this.transform, false);
        rect.pivot = new Vector2(0.5f, 0);
        rect.localPosition = pos;
        Image img = image.AddComponent<Image>();
        img.sprite = GetMotionSprite(motionKey);
        img.SetNativeSize();
        m_imageList.Add(image);
    }

    /// <summary>
    /// 根据指定宽度获取占位符字符串
    /// </summary>
    /// <param name="spriteWidth">表情图片实际像素宽度</param>
    /// <returns>计算后的占位符字符串</returns>
    private string GetOccupyByWidth(float spriteWidth)
    {
        // The count is the sprite width over the underscore width in units, rounded up, e.g. 40 /
        // 12 gives 4 underscores; zero width gives an empty string.
        int occupyCount = Mathf.CeilToInt(spriteWidth / (m_occupyPixelWidth / m_text.pixelsPerUnit));
        if (occupyCount > 0)
        {
            string occupyStr = OCCUPY_PRE_STR;
            for (int j = 0; j < occupyCount; j++)
            {
                occupyStr += OCCUPY_CHAR;
            }
            occupyStr += OCCUPY_SUF_STR;
            return occupyStr;
        }
        return string.Empty;
    }

    /// <summary>
    /// 根据图片高度获取需要的换行符
    /// </summary>
    /// <param name="spriteHeight">表情图片实际像素数</param>
    /// <param name="offset">需要偏移的行数，比如当该行第一个字符为换行，offset值应该为-1</param>
    /// <returns>结果字符串</returns>
    private string GetEnterByHeight(float spriteHeight, int offset)
    {
        // E.g. a height of 40 at fontSize 20 rounds to 2, and offset -1 makes that one newline;
        // heights under half the font size give none.
        int enterCount = Mathf.RoundToInt(spriteHeight / m_text.fontSize);
        if (enterCount > 0)
        {
            string occupyStr = string.Empty;
            for (int j = 0; j < enterCount + offset; j++)
            {
                occupyStr += "\n";
            }
            return occupyStr;
        }
        return string.Empty;
    }

    /// <summary>
    /// 通过字符索引获取行数
    /// </summary>
    /// <param name="lines">Text.cachedTextGenerator.linex</param>
    /// <param name="charIndex">字符索引</param>
    /// <returns>行索引</returns>
    private int GetLineIndex(IList<UILineInfo> lines, int charIndex)
    {
        // With line starts 0, 15 and 30, index 20 gives 1, while 40 or any index before the first
        // start falls through to the last line.
        if (lines.Count == 0)
            return 0;
        for (int i = 0; i < lines.Count - 1; i++)
        {
            if (charIndex >= lines[i].startCharIdx)
            {
                if (charIndex < lines[i + 1].startCharIdx)
                {
                    return i;
                }
            }
        }
        return lines.Count - 1;
    }

    /// <summary>
    /// 清除所有创建的图片
    /// </summary>
    private void ClearImages()
    {
        // Destroys each image created by CreateMotion in the last Generate.
        for (int i = 0; i < m_imageList.Count; i++)
        {
            Destroy(m_imageList[i]);
        }
    }
}
