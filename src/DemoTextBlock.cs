/*
 * Splits text into plain runs and graphic elements, where GRAPHIC_PATTERN matches link tags ending
 * in "]]" and emoji tags like [e5]. Each matched piece goes to CreateGraphicElement, which builds
 * an emoji element when the content matches EMOJI_PATTERN and a link element otherwise. Link
 * clicks pass through onLinkClickBack to the public onClickLink delegate, if one is set.
 */
using Game.TextEngine;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class DemoTextBlock : TextBlock
{
    public delegate void LinkClickEvtDelegate(string param);
    public LinkClickEvtDelegate onClickLink;
    //对于非纯文本，比如包含链接、emoji
    public static Regex GRAPHIC_PATTERN = new Regex(@"(\[(link_.*?:_:).*?\]\]|\[e\d{1,2}\])");
    public static Regex EMOJI_PATTERN = new Regex(@"\[e\d{1,2}\]");
    public static Regex LINK_PATTERN = new Regex(@"\[(link:).*?\]");
    
    System.Action<string> _on_link_click_back;

    public DemoTextBlock(float blockWidth, FontData fontData, Color fontColor)
        : base(GRAPHIC_PATTERN, blockWidth, fontData, fontColor)
    {
        // Every link element shares this one callback, which reads onClickLink at click time, so
        // subscribers added after the elements are built still get clicks.
        _on_link_click_back = onLinkClickBack;
    }

    protected override GraphicElement CreateGraphicElement(string elementContent, TextGenerationSettings textGenerationSettings, int index)
    {
        if (EMOJI_PATTERN.IsMatch(elementContent))
        {
            return new DemoEmojiElement(elementContent, textGenerationSettings, index);
        }
        else
        {
            return new DemoLinkElement(elementContent, textGenerationSettings, index,_on_link_click_back);
        }
    }

    protected void onLinkClickBack(string param)
    {
        if (onClickLink != null)
        {
            onClickLink(param);
        }
    }
}
