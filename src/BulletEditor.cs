using UnityEngine;

/// <summary>
/// 子弹
/// </summary>
public class BulletEditor : MonoBehaviour
{
}
