/*
 * Static wrappers around GetComponentsInChildren for the common UGUI component types, one method
 * per type, all with the same shape. Each returns every matching component on the given GameObject
 * and its descendants, as an array. includeInactive decides whether components on inactive objects
 * are included.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Get gameobject's component， because if get at lua script it will mistake.
/// </summary>
public class ComponetGetter
{
	/// <summary>
	/// The search includes go itself, so the result always holds at least go's own Transform.
	/// </summary>
	static public Transform[] GetTransformsInChilds(GameObject go, bool includeInactive) 
	{ 
		// If go is inactive and includeInactive is false, Unity returns an empty array rather than
		// null.
		return go.GetComponentsInChildren<Transform> (includeInactive); 
	}

    /// <summary>
    /// The other getters return an empty array when nothing matches.
    /// </summary>
    static public Text[] GetTextsInChilds(GameObject go, bool includeInactive)
    {
        return go.GetComponentsInChildren<Text>(includeInactive);
    }

    static public Button[] GetButtonsInChilds(GameObject go, bool includeInactive)
    {
        return go.GetComponentsInChildren<Button>(includeInactive);
    }

    static public Image[] GetImagesInChilds(GameObject go, bool includeInactive)
    {
        return go.GetComponentsInChildren<Image>(includeInactive);
    }

    static public Toggle[] GetTogglesInChilds(GameObject go, bool includeInactive)
    {
        return go.GetComponentsInChildren<Toggle>(includeInactive);
    }

    static public ToggleGroup[] GetToggleGroupsInChilds(GameObject go, bool includeInactive)
    {
        return go.GetComponentsInChildren<ToggleGroup>(includeInactive);
    }

    static public Scrollbar[] GetScrollbarsInChilds(GameObject go, bool includeInactive)
    {
        return go.GetComponentsInChildren<Scrollbar>(includeInactive);
    }

    static public ScrollRect[] GetScrollRectsInChilds(GameObject go, bool includeInactive)
    {
        return go.GetComponentsInChildren<ScrollRect>(includeInactive);
    }

    static public Slider[] GetSlidersInChilds(GameObject go, bool includeInactive)
    {
        return go.GetComponentsInChildren<Slider>(includeInactive);
    }
}
