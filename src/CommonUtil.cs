/*
 * Wraps DOTween tweens on RectTransforms and UI Images so that scripts can start them and have a
 * Lua function run when they finish. Each completion hook calls back through Lua.Inst, and the
 * helpers that return the Tweener let the caller chain ease, completion or kill calls onto it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using NorneLix;

/// <summary>
/// Common util.
/// <para>Dotween animate helpers that call back into lua functions</para>. 
/// </summary>
public class CommonUtil {
	public static void TransformDoLocalMove(RectTransform target, Vector3 endPoint, float time, LuaFunction func){
		Tweener move = target.DOLocalMove (endPoint, time);
		// OnComplete fires once, when the tween reaches its end. func is passed on unchecked here,
		// while the Image helpers skip a null func.
		move.OnComplete (delegate() {
			Lua.Inst.CallFunctionWithoutRet(func);
		});
	}
	public static void TransformDoScale(RectTransform target, Vector3 scaleSize, float time, LuaFunction func){
		Tweener scale = target.DOScale (scaleSize, time);
		scale.OnComplete (delegate() {
			Lua.Inst.CallFunctionWithoutRet(func);
		});
	}

	public static Tweener TweenerSetEase(Tweener tweener, Ease ease) {
		return tweener.SetEase (ease);
	}

	/// <summary>
	/// This overload takes the ease as a number and casts it to the Ease enum, so 1 selects the
	/// Ease member whose value is 1.
	/// </summary>
	public static Tweener TweenerSetEase(Tweener tweener, int ease) {
		return tweener.SetEase ((Ease)ease);
	}

	public static Tweener TweenerSetComplete(Tweener tweener, LuaFunction onComplete) {
		// DOTween's OnComplete replaces any earlier completion callback. Calling this on a tween
		// from TweenerImageColor(..., func) therefore drops that func.
		return tweener.OnComplete (delegate() {
			Lua.Inst.CallFunctionWithoutRet(onComplete);
		});
	}

	public static void TweenerKill(Tweener tweener, bool doOnComplete)  {
		// With doOnComplete true, the tween jumps to its end value and fires its OnComplete
		// callback before it is killed.
		tweener.Kill (doOnComplete);
	}

	public static Tweener TweenerImageColor(Image image,Color endValue, float druation,LuaFunction func){
		return image.DOColor (endValue, druation).OnComplete (delegate() {
			if (func != null) {
				Lua.Inst.CallFunctionWithoutRet (func);
			}
		});
	}

	/// <summary>
	/// Plain variant with no completion callback. The caller can attach one later through
	/// TweenerSetComplete.
	/// </summary>
	public static Tweener TweenerImageColor(Image image,Color endValue, float druation){
		return image.DOColor (endValue, druation);
	}

	public static Tweener TweenerImageFillAmount(Image image,float endValue, float druation,LuaFunction func){
		return image.DOFillAmount (endValue, druation).OnComplete (delegate() {
			if (func != null) {
				Lua.Inst.CallFunction (func);
			}
		});
	}

	public static Tweener TweenerImageFillAmount(Image image,float endValue, float druation){
		return image.DOFillAmount (endValue, druation);
	}
}
