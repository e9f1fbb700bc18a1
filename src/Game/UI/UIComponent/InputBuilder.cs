/*
 * Turns a node into a text input. AddComponent adds an InputField only when the node has none,
 * sets the field's line type from the parameters, then finds the board and placeholder children
 * before it sets up the input text. The order matters: AddInputText sizes the text from the board
 * found by AddBoard, and both AddPlaceholder and AddInputText write into the InputField created
 * just before them. The parts found are kept in instance fields of the builder.
 */
using UnityEngine;
using Game.UI;
using System.Text.RegularExpressions;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
	/**
	 * <code>Input</code>
	 */	
	public class InputBuilder : ContainerBuilder
	{
		public InputBuilder():base()
		{
		}
		
		public override string Identifier{
			get{ return "Input";}
		}
		
		public static readonly Regex PATTERN_LINE_TYPE = new Regex(@"(line,)((single)|(multisubmit)|(multinewline))",RegexOptions.IgnoreCase);
		public static readonly string PARAM_LINE_SINGLE="line,single";
		public static readonly string PARAM_LINE_MUTI_LINE_SUBMIT="line,multisubmit";
		public static readonly string PARAM_LINE_MUTI_LINE_NEWLINE="line,multinewline";
		
		private InputField inputField;
		private TextWrapper inputText;
		private Graphic placeholder;
		private GameObject boardGo;
		
		private void AddInputText(GameObject go)
		{
			// first text that is not the placeholder
			TextWrapper[] texts = go.GetComponentsInChildren<TextWrapper>();
			for( int i=0; i<texts.Length; i++ ){
				if(!texts[i].name.Contains("Label_placeholder")){
					inputText = texts[i];
					break;
				}
			}
			
			if(inputText!=null){
				if(boardGo!=null){
					RectTransform boardTransform=boardGo.GetComponent<RectTransform>();
					RectTransform textTransform=inputText.GetComponent<RectTransform>();
					// The text is 20 smaller than the board in each dimension, so a 200x60 board
					// gives a 180x40 text area.
					textTransform.sizeDelta=boardTransform.sizeDelta-new Vector2(20,20);	// the board with a 10 pixel padding in both direction
					textTransform.pivot=new Vector2(0.5f,0.5f);
					// With a centre pivot, the text sits at the board's local position shifted
					// half its width right and half its height down, which is the board's centre
					// when the board's pivot is its top-left corner.
					textTransform.anchoredPosition=new Vector2(boardTransform.localPosition.x+boardTransform.sizeDelta.x/2,boardTransform.localPosition.y-boardTransform.sizeDelta.y/2);
				}
				
				// assertions
				inputText.resizeTextForBestFit = false;// the ability of resizeTextForBestFit has bug in unity
				inputText.supportRichText = false;
				
				// sync with content
				inputField.textComponent = (Text)inputText;
				// Clearing the text and copying it into the field starts the input empty and keeps
				// the field in step with its text component.
				inputText.text = string.Empty;
				inputField.text = inputText.text;
			}else{
				// When no suitable child exists, the field is left without a text component and
				// only this error is logged.
				Debugger.LogError("{0} 的下缺少作为Input Text的子节点",go.name);
			}
			
		}
		
		private void AddPlaceholder(GameObject go)
		{
			GameObject placeHolderGo = KComponentUtility.FuzzySeachChild(go, "_inputPlaceholder");
			if( placeHolderGo!=null )
			{
				placeholder = placeHolderGo.GetComponent<Graphic>();
				inputField.placeholder = placeholder;
			}
		}
		
		private void AddBoard(GameObject go)
		{
			boardGo=KComponentUtility.FuzzySeachChild(go, "Image_board");
		}
		
		private void ConfigurateInputField()
		{
			inputField.lineType = InputField.LineType.SingleLine;// single line by default
			// If both multiline parameters are present, MultiLineSubmit wins.
			if( HasParam(PARAM_LINE_MUTI_LINE_SUBMIT) ){
				inputField.lineType = InputField.LineType.MultiLineSubmit;
			}else if( HasParam(PARAM_LINE_MUTI_LINE_NEWLINE) ){
				inputField.lineType = InputField.LineType.MultiLineNewline;
			}
		}
		
		protected override void AddComponent(GameObject go)
		{
			// input field
			if(go.GetComponent<InputField>() == null)
			{
				// Nodes that already carry an InputField are left untouched, so a repeated build
				// does not reconfigure them.
				inputField = go.AddComponent<InputField>();
				// configurate input field
				ConfigurateInputField();
				// add visible components
				AddBoard(go);
				AddPlaceholder(go);
				AddInputText(go);
			}
		}
	}
}
