/*
 * Lightweight UGUI event bridges. Each class is a MonoBehaviour whose static Get attaches it to a
 * GameObject, or reuses the one already there. It implements EventSystem handler interfaces and
 * forwards each event to a public delegate field, passing the GameObject and the PointerEventData.
 * UGUIClickHandler covers clicks. UGUIPointerHandler covers drag, end-drag, press, release, enter
 * and exit. UGUIDragHandler adds begin-drag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class UGUIClickHandler : UnityEngine.MonoBehaviour,
IPointerClickHandler{
	/// <summary>
	/// Reusing an existing component means that repeated Get calls share one set of delegate
	/// fields.
	/// </summary>
	public static UGUIClickHandler Get(GameObject go)
	{
		UGUIClickHandler listener = go.GetComponent<UGUIClickHandler>();
		if (listener == null) listener = go.AddComponent<UGUIClickHandler>();
		return listener;
	}
	
	public delegate void ClickEvtDelegate(GameObject go, PointerEventData eventData);
	/// <summary>
	/// This is a single assignable field, so assigning to it replaces the earlier handler. Events
	/// arriving while it is null are ignored.
	/// </summary>
	public ClickEvtDelegate onPointerClick;
	
	public void OnPointerClick(PointerEventData eventData)
	{
		if (onPointerClick != null) onPointerClick(gameObject, eventData);
	}
}

public class UGUIPointerHandler : UnityEngine.MonoBehaviour,
IDragHandler, IEndDragHandler,
IPointerUpHandler, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler{
	
	/// <summary>
	/// Apart from attaching the component, Get makes the object hit-testable.
	/// </summary>
	public static UGUIPointerHandler Get( GameObject go) 
	{
		UGUIPointerHandler listener = go.GetComponent<UGUIPointerHandler>();
		if (listener == null) {
			listener = go.AddComponent<UGUIPointerHandler>();
		}
		// The EventSystem only raycasts Graphics with raycastTarget on, so an Image is enabled
		// first. The RawImage is checked only when there is no Image. With neither, the object
		// must be hit-testable some other way.
		var image = go.GetComponent<Image> ();
		if (image != null) {
			image.raycastTarget = true;
		} else {
			var rawImage = go.GetComponent<RawImage>();
			if (rawImage != null) {
				rawImage.raycastTarget = true;	
			} 
		}
		return listener;
	}
	
	/// <summary>
	/// Every callback receives the GameObject this component sits on, not the raycast target, so
	/// one function can serve several objects.
	/// </summary>
	public delegate void PointerEvtDelegate(GameObject go, PointerEventData eventData);
	public PointerEvtDelegate onDrag;
	public PointerEvtDelegate onEndDrag;
	public PointerEvtDelegate onPointerUp;
	public PointerEvtDelegate onPointerDown;
	public PointerEvtDelegate onPointerEnter;
	public PointerEvtDelegate onPointerExit;
	
	public void OnDrag(PointerEventData eventData)
	{
		if (onDrag != null) onDrag(gameObject, eventData);
	}
	
	public void OnEndDrag(PointerEventData eventData)
	{
		if (onEndDrag != null) onEndDrag(gameObject, eventData);
	}
	
	/// <summary>
	/// Unity sends pointer-up to the object that received the pointer-down. Implementing
	/// IPointerDownHandler here qualifies this object.
	/// </summary>
	public void OnPointerUp(PointerEventData eventData)
	{
		if (onPointerUp != null) onPointerUp(gameObject, eventData);
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		if (onPointerDown != null) onPointerDown(gameObject, eventData);
	}
	
	public void OnPointerEnter(PointerEventData eventData)
	{
		if (onPointerEnter != null) onPointerEnter(gameObject, eventData);
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
		if (onPointerExit != null) onPointerExit(gameObject, eventData);
	}
}


/// <summary>
/// Unlike UGUIPointerHandler, this class does not enable raycastTarget. It also exposes begin-drag,
/// which Unity raises after the pointer moves past the drag threshold.
/// </summary>
public class UGUIDragHandler : UnityEngine.MonoBehaviour,
IDragHandler, IBeginDragHandler, IEndDragHandler{
	public static UGUIDragHandler Get(GameObject go) 
	{
		UGUIDragHandler listener = go.GetComponent<UGUIDragHandler>();
		if (listener == null) listener = go.AddComponent<UGUIDragHandler>();
		return listener;
	}

	public delegate void DragEvtDelegate(GameObject go, PointerEventData eventData);
	public DragEvtDelegate onDrag;
	/// <summary>
	/// OnBeginDrag comes before the OnDrag calls of the same gesture, and OnEndDrag comes after
	/// them.
	/// </summary>
	public DragEvtDelegate onBeginDrag;
	public DragEvtDelegate onEndDrag;
	public void OnDrag(PointerEventData eventData)
	{
		if (onDrag != null) onDrag (gameObject, eventData);
	}

	public void OnBeginDrag (PointerEventData eventData)
	{
		if (onBeginDrag != null) onBeginDrag (gameObject, eventData);
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		if (onEndDrag != null) onEndDrag (gameObject, eventData);
	}
}
