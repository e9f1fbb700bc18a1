/*
 * A MonoBehaviour with no fields or methods; attaching it adds no behaviour.
 */
using UnityEngine;

namespace Game.UI.UIComponent
{
    public class RenderingAgent : MonoBehaviour
    {
    }
}
