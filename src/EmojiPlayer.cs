/*
 * Animates an Image by cycling through spriteNames, loading each sprite from Resources under
 * "Emoji/". It moves on one frame whenever more than 0.02 seconds have built up since the last
 * step.
 */
using Game.TextEngine;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class EmojiPlayer : MonoBehaviour
{
    public string[] spriteNames;
    
    private Image _image;
    private int _index = 0;
    private float _cur_time = 0;
    private string _currentSpriteName;

    protected void Awake()
    {
        _image = GetComponent<Image>();
    }

    protected void Update()
    {
        _cur_time+= Time.deltaTime;
        if (_cur_time > 0.02)
        {            
            // The sprite is reloaded only when the name changes, so a list with a single entry
            // loads once.
            if (_currentSpriteName != spriteNames[_index])
            {
                _currentSpriteName = spriteNames[_index];
                _image.sprite = Resources.Load<Sprite>("Emoji/" + _currentSpriteName);
            }

            // The modulo wraps back to the first frame after the last one; spriteNames must hold
            // at least one name.
            _index = (_index + 1) % (spriteNames.Length);
            _cur_time = 0;
        }
    }
}
