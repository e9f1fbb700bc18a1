/*
 * Static helpers that each send one UGUI event to a GameObject through ExecuteEvents.Execute with
 * a fixed handler, so callers can fire an event by method name instead of passing the handler
 * delegate. Each method takes the target and the event data and returns the bool from Execute.
 * That bool is true only when a component on that object itself handled the event, because Execute
 * does not bubble to parents. The event data is not checked here, so it must be of the kind the
 * handler expects, such as PointerEventData for the pointer and drag methods.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 用于给接下来的nGUI过渡时兼容NGUI界面-》UGUI兼容性处理
/// </summary>
public class ExecuteEventsEx
{
    public static bool ExecuteBeginDrag(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.beginDragHandler);
    }

    public static bool ExecuteCancel(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.cancelHandler);
    }
    public static bool ExecuteDeselect(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.deselectHandler);
    }

    public static bool ExecuteDrag(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.dragHandler);
    }
    public static bool ExecuteDrop(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.dropHandler);
    }

    public static bool ExecuteEndDrag(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.endDragHandler);
    }

    public static bool ExecuteInitializePotentialDrag(GameObject go, BaseEventData eventData)
    {
        // Uses the initializePotentialDrag entry, which, unlike the others, has no Handler suffix
        // in its ExecuteEvents name.
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.initializePotentialDrag);
    }
    public static bool ExecuteMove(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.moveHandler);
    }

    public static bool ExecutePointerClick(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.pointerClickHandler);
    }

    public static bool ExecutePointerDown(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.pointerDownHandler);
    }
    public static bool ExecutePointerEnter(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.pointerEnterHandler);
    }

    public static bool ExecutePointerExit(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.pointerExitHandler);
    }
    public static bool ExecutePointerUp(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.pointerUpHandler);
    }
    public static bool ExecuteScroll(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.scrollHandler);
    }
    public static bool ExecuteSelect(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.selectHandler);
    }

    public static bool ExecuteSubmit(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.submitHandler);
    }
    /// <summary>
    /// Like the select, deselect, submit and cancel handlers, this one takes plain BaseEventData,
    /// while move takes AxisEventData.
    /// </summary>
    public static bool ExecuteUpdateSelected(GameObject go, BaseEventData eventData)
    {
        return ExecuteEvents.Execute(go, eventData, ExecuteEvents.updateSelectedHandler);
    }
}
