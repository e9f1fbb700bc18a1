/*
 * On Awake, builds the first child object with the builder that ComponentBuilder returns for that
 * child's name.
 */
using Game.UI.UIComponent;
using UnityEngine;

public class PanelBuilder : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        GameObject obj = transform.GetChild(0).gameObject;
        ComponentBuilder builder = ComponentBuilder.GetBuilder(obj.name);
        builder.Build(obj, true);
	}
}
