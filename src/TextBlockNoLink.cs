/*
 * Splits text into plain runs and graphic elements, with no link handling. Emoji tags such as [e3]
 * become DemoEmojiElement instances that play animated sprites, and one fixed literal tag becomes
 * a plain GraphicElement built from the same content.
 */
using Game.TextEngine;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class TextBlockNoLink : TextBlock
{
    public TextBlockNoLink(float blockWidth, FontData fontData, Color fontColor)
        : base(GRAPHIC_PATTERN, blockWidth, fontData, fontColor)
    {
        
    }

    /// <summary>
    /// This exact literal tag and emoji tags become graphic elements.
    /// </summary>
    public static Regex GRAPHIC_PATTERN = new Regex(@"(\[6319qm&rp\]|\[e\d{1,2}\])");
    public static Regex EMOJI_PATTERN = new Regex(@"\[e\d{1,2}\]");

    protected override GraphicElement CreateGraphicElement(string elementContent, TextGenerationSettings textGenerationSettings, int index)
    {
        // Content that is not an emoji tag can only be the literal tag, because GRAPHIC_PATTERN
        // matches nothing else.
        if (EMOJI_PATTERN.IsMatch(elementContent))
        {
            return new DemoEmojiElement(elementContent, textGenerationSettings, index);
        }
        else
        {
            return new GraphicElement(elementContent, textGenerationSettings, index);
        }
    }
}
