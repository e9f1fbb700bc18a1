/*
 * Renders a link tag as a clickable blue Text fragment and reports the tag's parameter when it is
 * clicked. The constructor splits Content on ":_:" into the parameter and the text shown.
 * GetFragmentSize measures the shown text with rich-text tags removed, and GetFragmentGameObject
 * sizes the real Text in a similar way, in both cases capping the width at character count times
 * fontSize. The Button's click passes the parameter to the callback supplied by the owning block.
 */
using Game.TextEngine;
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using System;

public class DemoLinkElement : GraphicElement
{
    private string _link;
    private string _param;
    private TextGenerator _textGenerator;
    private System.Action<string> _click_back;

    private string[] sign = { ":_:" };

    public DemoLinkElement(string content, TextGenerationSettings textGenerationSettings, int index,System.Action<string> clickBack)
        : base(content, textGenerationSettings, index)
    {
        // For content "[link_abc:_:Shown]]", ws[0] is "[link_abc", which loses its six-character
        // "[link_" prefix to give param "abc", and ws[1] is "Shown]]", which loses its trailing
        // "]]" to give "Shown".
        string[] ws = Content.Split(sign, System.StringSplitOptions.None);
        _param = ws[0].Substring(6, ws[0].Length - 6);
        _link = ws[1].Substring(0, ws[1].Length - 2);
        _textGenerator = new TextGenerator();
        _click_back = clickBack;
    }

    public override GameObject GetFragmentGameObject(float availableWidth)
    {
        if (HasEnoughSpace(availableWidth))
        {
            GameObject fragment = new GameObject(GetFragmentName());
            // The size set here is a placeholder; sizeDelta is replaced below once the Text can
            // report its preferred width.
            GameObjectHelper.AddTopLeftRectTransform(fragment, Vector2.zero, Vector2.one);
            Text link = fragment.AddComponent<Text>();

            link.alignment = _textGenerationSettings.textAnchor;
            link.color = Color.blue;
            link.font = _textGenerationSettings.font;
            link.fontSize = _textGenerationSettings.fontSize;
            link.fontStyle = _textGenerationSettings.fontStyle;
            link.lineSpacing = _textGenerationSettings.lineSpacing;
            link.supportRichText = _textGenerationSettings.richText;
            link.horizontalOverflow = _textGenerationSettings.horizontalOverflow;
            link.verticalOverflow = _textGenerationSettings.verticalOverflow;
            link.text = _link;

            RectTransform trans = fragment.GetComponent<RectTransform>();
            // The width is the smaller of a rough estimate and the measured width, e.g. 5
            // characters at fontSize 20 give 100, but a preferredWidth of 80 gives 80.
            float p_width = link.text.Length * _textGenerationSettings.fontSize;
            if (p_width > link.preferredWidth)
            {
                p_width = link.preferredWidth;
            }            
            trans.sizeDelta = new Vector2(p_width, GetFragmentHeight());

            Button btn = fragment.AddComponent<Button>();
            btn.transition = Selectable.Transition.ColorTint;
            ColorBlock colors = btn.colors;
            colors.pressedColor = Color.white;
            btn.colors = colors;
            btn.onClick.AddListener(onLinkClick);                  
            return fragment;
        }

        return null;
    }

    protected override Vector2 GetFragmentSize()
    {
        // Tags are stripped so only visible characters are measured, e.g. "<b>Go</b>" is measured
        // as "Go".
        string textStr = Regex.Replace(_link, "<[^>]*>", string.Empty, RegexOptions.IgnoreCase);
        float preferredWidth = _textGenerator.GetPreferredWidth(textStr, _textGenerationSettings);
        float p_width = textStr.Length * _textGenerationSettings.fontSize;
        if (preferredWidth > p_width)
        {
            preferredWidth = p_width;
        }        
        float fragmentHeight = GetFragmentHeight();

        return new Vector2(preferredWidth, fragmentHeight);
    }

    protected float GetFragmentHeight()
    {
        // For example, fontSize 20 with lineSpacing 1 gives a height of 20 * (1 + 1) = 40.
        return _textGenerationSettings.fontSize * (1 + _textGenerationSettings.lineSpacing);
    }

    /// <summary>
    /// 点击链接事件
    /// </summary>
    protected void onLinkClick()
    {
        // The callback is invoked without a null check, so the clickBack passed to the constructor
        // must not be null when a click happens.
        _click_back(_param);        
    }
}
