using UnityEngine;
using UnityEditor;

/// <summary>
/// 启动加载一些数据
/// </summary>
public class EditorLoad : MonoBehaviour
{
}
