/*
 * Copies the inspector fields of a FxEditorData component into static fields when the component
 * starts, so other code can read them through static getters. Before any instance has started,
 * IsOpenFxEditor is false and the strings are null. If several instances exist, the last one to
 * start wins.
 */
using UnityEngine;

public class FxEditorData : MonoBehaviour {

	private static bool isOpenFxEditor = false;
	public static bool IsOpenFxEditor{ get { return isOpenFxEditor;}}

	public string 怪物模型 = "";
	public string 子弹模型 = "";
	public string 爆炸特效 = "";
	public bool 关闭伤害 = false;
	public string ai = "";
	public bool 满怒 = false;

	private static string monsterModel;
	private static string bulletModel;
	private static string boomFx;
	private static bool isCloseDamage;
	private static string editorAI;
	private static bool isFullAnger;

	void Start(){
		// Nothing here resets this flag to false once it is set.
		isOpenFxEditor = true;
		monsterModel = 怪物模型;
		bulletModel = 子弹模型;
		boomFx = 爆炸特效;
		isCloseDamage = 关闭伤害;
		editorAI = ai;
		isFullAnger = 满怒;
	}

	/// <summary>
	/// These getters return the values captured in Start. Edits made to the inspector fields
	/// afterwards are not seen.
	/// </summary>
	public static string MonsterModel{ get { return monsterModel;}}
	public static string BulletModel{ get { return bulletModel;}}
	public static string BoomFx{ get { return boomFx;}}
	public static bool IsCloseDamage{ get { return isCloseDamage;}}
	public static string EditorAI{ get { return editorAI;}}
	public static bool IsFullAnger{ get { return isFullAnger;}}
}
