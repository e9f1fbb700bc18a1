/*
 * ScriptableObject that stores the far and near lightmap texture arrays.
 */
using UnityEngine;

//记录当前替换了的lightmap的列表
public class LightMapAsset : ScriptableObject 
{
	public Texture2D[] lightMapFar;      //远处光照贴图
	public Texture2D[] lightMapNear;     //近处光照贴图
}
