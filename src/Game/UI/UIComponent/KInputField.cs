/*
 * An InputField subclass that adds no behaviour beyond the base class.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
    public class KInputField : InputField
    {
        public KInputField()
        {
        }
    }
}
