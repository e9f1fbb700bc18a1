/// <summary>
/// Size and frames of the inline emoji [e0] .. [e99]. Each emoji is EMOJI_SIZE pixels square and has
/// one frame, the sprite "Emoji/e&lt;index&gt;" under Resources (EmojiPlayer loads it by name).
/// </summary>
public static class EmojiDefine
{
    public const int EMOJI_SIZE = 32;

    public static int GetEmojiWidth(int index)
    {
        return EMOJI_SIZE;
    }

    public static int GetEmojiHeight(int index)
    {
        return EMOJI_SIZE;
    }

    public static string[] GetEmojiSpriteNameList(int index)
    {
        return new string[] { "e" + index };
    }
}
