using UnityEngine;
/// <summary>
/// 皮肤部件
/// </summary>
public class SkinComponent
{
}
