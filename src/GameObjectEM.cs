using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

using NorneLix;

/// <summary>
/// Child lookup, component listing and gray tinting helpers, taking plain arguments so they can be
/// called from Lua.
/// </summary>
public static class GameObjectEM
{
	/// <summary>
	/// Finds a child in all the children recursively
	/// </summary>
	/// <param name="go">Go.</param>
	/// <param name="childPath">父物体/父物体/子物体</param>
	public static GameObject ExFindChild(GameObject go, string childPath) 
	{
		if (go == null 
		    || go.transform == null 
		    || string.IsNullOrEmpty(childPath)) {
			return null;
		}

		// Splits on the first "/" only and recurses on the rest, so "a/b/c" finds "a" under go,
		// then "b/c" under "a". Each segment matches direct children only.
		string childName = null;
		int index = childPath.IndexOf("/");
		if (index == -1) {
			childName = childPath;
		} else {
			childName = childPath.Substring(0, index);
		}

		Transform childTrans = go.transform.FindChild(childName);
		// A missing segment ends the search with null, and so does a trailing "/", because the
		// recursive call gets an empty path.
		if (childTrans == null) {
			return null;
		}
		//只找到了第一个child 返回；否则就在下一个的范围里找
		if (index == -1) {
			return childTrans.gameObject;
		}
		return ExFindChild(childTrans.gameObject, childPath.Substring(index + 1));
	}


	/// <summary>
	/// Finds the child in all.
	/// </summary>
	/// <returns>The child in all.</returns>
	/// <param name="go">Go.</param>
	/// <param name="childName">只是子物体的名字</param>
	public static GameObject ExFindChildInAll(GameObject go, string childName)
	{
		// The result includes go itself and inactive objects, and the first match in traversal
		// order wins when names repeat.
		Transform [] trans = go.GetComponentsInChildren<Transform>(true);
		foreach(Transform interTrans in trans)
		{
			if( interTrans.name == childName)
			{
				return interTrans.gameObject;
			}
		}

		return null;
	}


	/// <summary>
	/// Exes the get components in child.
	/// </summary>
	/// <returns>The get components in child.</returns>
	/// <param name="go">Go.</param>
	/// <param name="_componetName">Componet name.</param>
	/// <param name="includeInactive">If set to <c>true</c> include inactive.</param>
	public static System.Array ExGetComponentsInChild(GameObject go, string componentName, bool includeInactive = true)
	{
		Component[] componentArr = null;

		// Only these names are supported; any other name returns null rather than an empty array.
		switch (componentName) {
		case "Transform":
			componentArr = ComponetGetter.GetTransformsInChilds(go, includeInactive);
			break;
		case "Image":
			componentArr = ComponetGetter.GetImagesInChilds (go, includeInactive);
			break;
		case "Button":
			componentArr = ComponetGetter.GetButtonsInChilds(go, includeInactive);
			break;
		case "Toggle":
			componentArr = ComponetGetter.GetTogglesInChilds(go, includeInactive);
			break;
		case "ToggleGroup":
			componentArr = ComponetGetter.GetToggleGroupsInChilds(go, includeInactive);
			break;
		case "Text":
			componentArr = ComponetGetter.GetTextsInChilds(go, includeInactive);
			break;
		case "Scrollbar":
			componentArr = ComponetGetter.GetScrollbarsInChilds(go, includeInactive);
			break;
		case "ScrollRect":
			componentArr = ComponetGetter.GetScrollRectsInChilds(go, includeInactive);
			break;
		case "Slider":
			componentArr = ComponetGetter.GetSlidersInChilds(go, includeInactive);
			break;
		default:
			break;
		}

		return componentArr;
	}


	/// <summary>
	/// Exes the get components in child.
	/// </summary>
	/// <returns>The get components in child.</returns>
	/// <param name="go">Go.</param>
	/// <param name="_componetName">Componet name.</param>
	/// <param name="includeInactive">If set to <c>true</c> include inactive.</param>
	public static System.Array ExGetComponentsInChild(GameObject go, System.Type type, bool includeInactive)
	{
		Component[] componentArr = null;
		componentArr = go.GetComponentsInChildren(type, includeInactive);;

		return componentArr;
	}

	/// <summary>
	/// Exes the get components in child.
	/// </summary>
	/// <returns>The get components in child.</returns>
	/// <param name="go">Go.</param>
	/// <param name="_componetName">Componet name.</param>
	/// <param name="includeInactive">If set to <c>true</c> include inactive.</param>
	public static System.Array ExGetComponentsInChild(GameObject go, System.Type type)
	{
		Component[] componentArr = null;
		// Without includeInactive, Unity skips inactive children, unlike the string overload,
		// which defaults to true.
		componentArr = go.GetComponentsInChildren(type);

		return componentArr;
	}


	public static GameObject ExGetGameObject(Transform trans)
	{
		return trans.gameObject;
	}


	/// <summary>
	/// Exes the enable component.
	/// </summary>
	/// <param name="comp">Comp.</param>
	/// <param name="val">If set to <c>true</c> value.</param>
	public static void ExEnableComponent(MonoBehaviour comp, bool val) 
	{
		// A null component is ignored.
		if (comp != null) {
			comp.enabled = val;
		}
	}


	/// <summary>
	/// Exes the apply color to go.
	/// </summary>
	/// <returns>The apply color.</returns>
	/// <param name="go">Go.</param>
	/// <param name="val">Value.</param>
	public static void ExApplyColor(GameObject go, Color val)
	{
		if (go == null) {
			return;
		}

		// Inactive children are tinted too, so they show the color when they are later enabled.
		Image[] imgs = go.GetComponentsInChildren<Image> (true);
		foreach(Image img in imgs)
		{
			img.color = val;
		}

		Text[] txts = go.GetComponentsInChildren<Text> (true);
		foreach(Text txt in txts)
		{
			txt.color = val;
		}
	}

	/// <summary>
	/// Exes the set GameObject  gray or clearGray.
	/// </summary>
	/// <returns>The set gray.</returns>
	/// <param name="go">Go.</param>
	/// <param name="val">If set to <c>true</c> value.</param>
	public static void ExSetGray(GameObject go, bool val) 
	{
		if (val) {
			ExApplyGray (go);
		} else {
			ExClearGray(go);
		}
	}

	/// <summary>
	/// Exes the set gray.
	/// </summary>
	/// <param name="go">Go.</param>
	/// <param name="childPath">Child path.</param>
	/// <param name="val">If set to <c>true</c> value.</param>
	public static void ExSetGray(GameObject go, string childPath, bool val)
	{
		GameObject go2 = GameObjectEM.ExFindChild (go, childPath);
		if (go2 != null) {
			GameObjectEM.ExSetGray(go2, val);
		}
	}

	/// <summary>
	/// Exes the apply gray.
	/// </summary>
	/// <returns>The apply gray.</returns>
	/// <param name="go">Go.</param>
	public static void ExApplyGray(GameObject go)
	{
		if (go != null) {
			GameObjectEM.ExApplyColor (go, Color.gray);
		}
	}

	/// <summary>
	/// Exes the apply gray.
	/// </summary>
	/// <param name="go">Go.</param>
	/// <param name="childPath">Child path.</param>
	public static void ExApplyGray(GameObject go, string childPath)
	{
		GameObject go2 = GameObjectEM.ExFindChild (go, childPath);
		if (go2 != null) {
			GameObjectEM.ExApplyGray(go2);
		}
	}

	/// <summary>
	/// Exes the clear gray.
	/// </summary>
	/// <returns>The clear gray.</returns>
	/// <param name="go">Go.</param>
	public static void ExClearGray(GameObject go)
	{
		if (go != null) {
			GameObjectEM.ExApplyColor (go, Color.white);
		}
	}

	/// <summary>
	/// Exes the clear gray.
	/// </summary>
	/// <param name="go">Go.</param>
	/// <param name="childPath">Child path.</param>
	public static void ExClearGray(GameObject go, string childPath)
	{
		GameObject go2 = GameObjectEM.ExFindChild (go, childPath);
		if (go2 != null) {
			GameObjectEM.ExClearGray(go2);
		}
	}
}
