using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Size and frames of the inline emoji [e0] .. [e99], read once from the text asset "Emoji/emoji"
/// under Resources: one line an emoji, "index width height frame1 frame2 ...". An index it lacks is
/// EMOJI_SIZE pixels square with one frame, the sprite "Emoji/e&lt;index&gt;" (EmojiPlayer loads
/// frames by name).
/// </summary>
public static class EmojiDefine
{
    public const int EMOJI_SIZE = 32;

    static Dictionary<int, string[]> emojis;

    static string[] Find(int index)
    {
        if (emojis == null)
        {
            emojis = new Dictionary<int, string[]>();
            TextAsset data = Resources.Load<TextAsset>("Emoji/emoji");
            foreach (string line in data == null ? new string[0] : data.text.Split('\n'))
            {
                string[] fields = line.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 3)
                    emojis[int.Parse(fields[0])] = fields;
            }
        }
        string[] emoji;
        return emojis.TryGetValue(index, out emoji) ? emoji : null;
    }

    public static int GetEmojiWidth(int index)
    {
        string[] emoji = Find(index);
        return emoji == null ? EMOJI_SIZE : int.Parse(emoji[1]);
    }

    public static int GetEmojiHeight(int index)
    {
        string[] emoji = Find(index);
        return emoji == null ? EMOJI_SIZE : int.Parse(emoji[2]);
    }

    public static string[] GetEmojiSpriteNameList(int index)
    {
        string[] emoji = Find(index);
        return emoji == null ? new string[] { "e" + index } : emoji[3..];
    }
}
