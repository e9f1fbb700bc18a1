/*
 * Turns an emoji tag such as [e12] into an animated graphic fragment. The constructor pulls the
 * tag's number out of Content and looks up that emoji's width and height in EmojiDefine, which
 * GetFragmentSize later reports. GetFragmentGameObject builds a top-left anchored object of that
 * size and gives an EmojiPlayer the emoji's sprite name list to cycle through.
 */
using Game.TextEngine;
using UnityEngine;
using System.Text.RegularExpressions;
using System;

public class DemoEmojiElement : GraphicElement
{
    private int _emojiIndex;
    private int _width;
    private int _height;

    public DemoEmojiElement(string content, TextGenerationSettings textGenerationSettings, int index)
        : base(content, textGenerationSettings, index)
    {
        // Content is set by the base constructor, so the index can be read here, and width and
        // height are looked up only after it is known.
        _emojiIndex = GetEmojiIndex();

        _width = EmojiDefine.GetEmojiWidth(_emojiIndex);
        _height = EmojiDefine.GetEmojiHeight(_emojiIndex);
    }

    //提取[e12]中的12
    private static Regex EMOJI_INDEX_EXTRACT_PATTERN = new Regex(@"(?<=\[e)\d{1,2}");

    public override GameObject GetFragmentGameObject(float availableWidth)
    {
        // A null return tells the caller that the fragment does not fit in the width left.
        if (HasEnoughSpace(availableWidth))
        {
            GameObject fragment = new GameObject(GetFragmentName());
            GameObjectHelper.AddTopLeftRectTransform(fragment, Vector2.zero, GetFragmentSize());

            EmojiPlayer controller = fragment.AddComponent<EmojiPlayer>();
            controller.spriteNames = EmojiDefine.GetEmojiSpriteNameList(_emojiIndex);

            return fragment;
        }

        return null;
    }

    private int GetEmojiIndex()
    {
        Match emojiIndexMatch = EMOJI_INDEX_EXTRACT_PATTERN.Match(Content);
        // The lookbehind keeps "[e" out of the match, so Value holds only the one or two digits,
        // e.g. "[e7]" gives "7" and index 7.
        return Convert.ToInt32(emojiIndexMatch.Value);
    }

    protected override Vector2 GetFragmentSize()
    {
        return new Vector2(_width, _height);
    }
}
