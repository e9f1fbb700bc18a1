using UnityEngine;

public class PrintLog : MonoBehaviour {
	public static string _error = string.Empty;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void showText(string text){
		// Both methods append a line to the same static buffer shared by all instances.
		_error += text + "\n";
	}
	
	public static void appendText(string text){
		_error += text + "\n";
	}

	void OnGUI () {
		// Fixed 400x200 box at the top-left corner.
		GUI.TextArea (new Rect (0, 0, 400, 200), _error);
	}
}
