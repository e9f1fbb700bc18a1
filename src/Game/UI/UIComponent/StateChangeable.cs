/*
 * Shows one of several child objects at a time, each standing for a named UI state, with the
 * chosen name held in State. The first query builds the state list from the children. Setting
 * State to a different known name then activates that state's objects and deactivates the rest.
 * The class also acts as a canvas raycast filter controlled by Raycast. It routes Size, Scale and
 * Align to a FilledImageOperator when a child ImageWrapper is Filled, and otherwise to a
 * RectTransformOperator. StateImage and StateText apply alpha, text or alignment to all states at
 * once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using UnityEngine.UI;
using UnityEngine.EventSystems;
using Game.UI;

using DG.Tweening;

namespace Game.UI.UIComponent
{
	// 可改变状态的UI类
	[DisallowMultipleComponent ]
	public abstract  class StateChangeable :  MonoBehaviour, ICanvasRaycastFilter, IRaycastable, IStateChangeable
	{
		/// <summary>
		/// Child names are matched against these with a case-sensitive substring test, so a child
		/// named btn_over maps to STATE_OVER.
		/// </summary>
		public const string STATE_NORMAL = "normal";
		public const string STATE_OVER = "over";
		public const string STATE_DOWN = "down";
		public const string STATE_DISABLE = "disable";

        /// <summary>
        /// Starts as normal, but nothing is shown or hidden until State changes to a different
        /// known value, so initial visibility is whatever the scene sets.
        /// </summary>
        private string _currentState = STATE_NORMAL;

        /// <summary>
        /// A list rather than a dictionary, so two children such as normal_a and normal_b can share
        /// a key. Name lookups return the first match, while ShowCurrentState activates all
        /// matches.
        /// </summary>
        private List<KeyValuePair<string,GameObject>> _stateList;
        private bool _isInitialized = false;

        protected StateChangeable()
        {
        }

        protected virtual void Awake()
        {
            // Enables raycast hits; before Awake the auto-property is false and
            // IsRaycastLocationValid filters out every ray.
            Raycast = true;
        }

        private void Initialize()
        {
            // Runs only once, so children added or renamed afterwards are not picked up.
            if (_isInitialized == true)
                return;

            _isInitialized = true;
            _stateList = new List<KeyValuePair<string, UnityEngine.GameObject>>();
	
	        // A childless object is its own sole state under the normal key.
	        if( this.transform.childCount == 0 )
	        {
                _stateList.Add(new KeyValuePair<string, GameObject>(STATE_NORMAL, this.gameObject));
	        }
	        else
            {
                for (int i = 0; i < this.transform.childCount; ++i)
                {
                    GameObject go = this.transform.GetChild(i).gameObject;

                    // Tests run in the order normal, down, over, disable, so a child named
                    // normal_down maps to normal. Unmatched children are keyed by their full name.
                    if (go.name.Contains(STATE_NORMAL))
                    {
                        _stateList.Add(new KeyValuePair<string, GameObject>(STATE_NORMAL, go));
                    }
                    else if (go.name.Contains(STATE_DOWN))
                    {
                        _stateList.Add(new KeyValuePair<string, GameObject>(STATE_DOWN, go));
                    }
                    else if (go.name.Contains(STATE_OVER))
                    {
                        _stateList.Add(new KeyValuePair<string, GameObject>(STATE_OVER, go));
                    }
                    else if (go.name.Contains(STATE_DISABLE))
                    {
                        _stateList.Add(new KeyValuePair<string, GameObject>(STATE_DISABLE, go));
                    }
                    else
                        _stateList.Add(new KeyValuePair<string, GameObject>(go.name, go));
                }
            }
        }

        public string State
        {
            get { return _currentState; }
            set
            {
                // Unknown names and the current value are ignored, so setting the same state again
                // cannot force a refresh. HasState also triggers Initialize.
                if (_currentState != value && HasState(value) == true)
                {
                    _currentState = value;
                    ShowCurrentState();
                }
            }
        }

        public bool HasState(string state)
        {
            Initialize();

            foreach (KeyValuePair<string, GameObject> kvp in _stateList)
            {
                if (kvp.Key == state)
                    return true;
            }

            return false;
        }

        private void ShowCurrentState()
        {
            // Toggles every state object, leaving active exactly the entries keyed by the current
            // state.
            foreach (KeyValuePair<string, GameObject> kvp in _stateList)
            {
                if (kvp.Key == _currentState)
                {
                    kvp.Value.SetActive(true);
                }
                else
                    kvp.Value.SetActive(false);
            }
        }

        public UnityEngine.GameObject GetCurrentStateGameObject()
        {
            return GetStateGameObject( State );
        }

        public UnityEngine.GameObject GetStateGameObject(string state)
        {
            Initialize();

            foreach (KeyValuePair<string, GameObject> kvp in _stateList)
            {
                if (kvp.Key == state)
                    return kvp.Value;
            }

            return null;
        }

        /// <summary>
        /// Indices follow child order at initialization time, and an out-of-range index returns
        /// null.
        /// </summary>
        public UnityEngine.GameObject GetStateGameObject(int index)
        {
            Initialize();

            if (index < 0 || index >= _stateList.Count)
                return null;

            return _stateList[index].Value;
        }

        public T GetCurrentStateComponent<T>() where T : Component
        {
            return GetStateComponent<T>(State);
        }


        public T GetStateComponent<T>(string state) where T : Component
        {
            // Returns null both for an unknown state and for a state object without a T.
            if (HasState(state))
            {
                return GetStateGameObject(state).GetComponent<T>();
            }
            return null;
        }

        public T GetStateComponent<T>(int index) where T : Component
        {
            GameObject go = GetStateGameObject(index);
            if( go != null ) 
                return go.GetComponent<T>();

            return null;
        }

        public T[] GetAllStateComponent<T>() where T : Component
        {
            // The array length is StateCount, and an entry is null when that state's object lacks
            // a T.
            T []components = new T[ StateCount ];
            for (int i = 0; i < StateCount; ++i)
            {
                components[i] = GetStateComponent<T>( i );
            }
            return components;
        }

        #region ICanvasRaycastFilter

        /// <summary>
        ///	return false 来过滤射线
        /// </summary>
        public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
        {
            // Returning Raycast lets a false value make UI rays pass through this object wherever
            // they hit.
            return Raycast;
        }

        public bool Raycast { get; set; }

        #endregion

        public bool Visible
        {
            get
            { 
                return base.gameObject.activeSelf;
            }
            set
            {
                base.gameObject.SetActive( value );
            }
        }

        /// <summary>
        /// The base version only stores the value; StateImage overrides it to push alpha to its
        /// images.
        /// </summary>
        public virtual float Alpha { get; set; }

        public Vector2 Size
        {
            // Checked on every access, so switching an ImageWrapper to Filled changes which
            // operator handles size.
            get
            {         
                if( HasFilledImage() )
                    return GetFilledImageOperator().Size;
                
                return GetRectTransformOperator().Size;
            }
            set
            {
                if( HasFilledImage() )
                    GetFilledImageOperator().Size = value;
                else
                    GetRectTransformOperator().Size = value;
            }
        }
        public Vector3 Scale
        {
            get
            { 
                if( HasFilledImage() )
                    return GetFilledImageOperator().Scale;
                
                return GetRectTransformOperator().Scale;
            }
            set
            { 
                if( HasFilledImage() )
                    GetFilledImageOperator().Scale = value;
                else
                    GetRectTransformOperator().Scale = value;
            }
        }
        public float RotationZ
        {
            // Rotation always goes through RectTransformOperator, even when a filled image is
            // present.
            get
           	{ 
        		return GetRectTransformOperator().RotationZ;
        	}
        	set
        	{ 
        		GetRectTransformOperator().RotationZ = value;
        	}
        }

        public void Align()
        {
            if( HasFilledImage() )
                GetFilledImageOperator().Align();
            else
                GetRectTransformOperator().Align();
		}

        private RectTransformOperator GetRectTransformOperator()
        {
            // Operator components are added on first use and reused after that.
            RectTransformOperator op = base.gameObject.GetComponent<RectTransformOperator>();
            if (op == null)
                op = base.gameObject.AddComponent<RectTransformOperator>();

            return op;
        }

        private FilledImageOperator GetFilledImageOperator()
        {
            FilledImageOperator op = base.gameObject.GetComponent<FilledImageOperator>();
            if( op == null )
                op = base.gameObject.AddComponent<FilledImageOperator>();
            
            return op;
        }

        private bool HasFilledImage()
        {
            // GetComponentInChildren searches this object and its children depth-first, by default
            // only the active ones. States hidden by ShowCurrentState are therefore skipped, and
            // the first ImageWrapper found decides the result.
            ImageWrapper image = base.GetComponentInChildren<ImageWrapper>();
            if( image != null )
                return image.type == Image.Type.Filled;
            return false;
        }

        public int StateCount
        {
            get
            {
                Initialize();
                return _stateList.Count;
            }
        }
	}

    /// <summary>
    /// Image variant: Current gives the ImageWrapper of the shown state, and Alpha is applied to
    /// every state.
    /// </summary>
    public class StateImage : StateChangeable
    {
        public StateImage()
        {
        }
        public ImageWrapper Current
        {
            get
            {
                return GetCurrentStateComponent<ImageWrapper>();
            }
        }
        private float _alpha;
        public override float Alpha
        {
            get { return _alpha; }
            set
            { 
                // Clamped to 0..1, so 1.5 becomes 1 and -0.2 becomes 0. Each state object must
                // carry an ImageWrapper, since the loop uses the result without a null check.
                _alpha = Mathf.Clamp01( value );

                for (int i = 0; i < StateCount; ++i)
                {
                    GetStateComponent<ImageWrapper>( i ).alpha = _alpha;
                }
            }
        }
    }

    /// <summary>
    /// Text variant that writes the same text or alignment to every state, so all states read alike
    /// whichever one is shown.
    /// </summary>
    public class StateText : StateChangeable
    {
        public StateText()
        {
        }

        public TextWrapper Current
        {
            get
            {
                return GetCurrentStateComponent<TextWrapper>();
            }
        }

        public void ChangeAllStateText(string text)
        {
            // Each state object must carry a TextWrapper, since the result is used without a null
            // check.
            for (int i = 0; i < StateCount; ++i)
            {
                GetStateComponent<TextWrapper>( i ).text = text;
            }
        }

        public void ChangeAllStateTextAlignment(TextAnchor anchor)
        {
            for (int i = 0; i < StateCount; ++i)
            {
                GetStateComponent<TextWrapper>( i ).alignment = anchor;
            }
        }
        public void Clear()
        {
            ChangeAllStateText(string.Empty);
        }
    }

}
