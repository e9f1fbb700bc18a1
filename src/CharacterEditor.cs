using UnityEngine;

/// <summary>
/// 角色编辑器
/// </summary>
public class CharacterEditor : MonoBehaviour
{

}
