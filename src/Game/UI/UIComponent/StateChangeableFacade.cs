/*
 * Translates a Selectable's transition state into a named visual state and applies it to every
 * active StateChangeable under that object. DoStateTransition maps 0 to normal, 1 to over, 2 to
 * down and 3 to disable, and ignores other numbers. InstantClearState forces normal. Where a
 * component lacks the requested state, the first substitute it does define is used instead.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
    public sealed class StateChangeableFacade
    {
        public const string STATE_NORMAL = "normal";
        public const string STATE_OVER = "over";
        public const string STATE_DOWN = "down";
        public const string STATE_DISABLE = "disable";

        /// <summary>
        /// Fallback lists are tried in order. Only the four state constants are keys, so any other
        /// name would fail the lookup.
        /// </summary>
        private static Dictionary<string, string[]> _stateSubstituteDict;
        private static ObjectPool<List<StateChangeable>> POOL = new ObjectPool<List<StateChangeable>>(null, list => list.Clear());

        static StateChangeableFacade()
        {
            _stateSubstituteDict = new Dictionary<string, string[]>();
            _stateSubstituteDict.Add(STATE_NORMAL, new[] { STATE_OVER, STATE_DOWN });
            _stateSubstituteDict.Add(STATE_OVER, new[] { STATE_NORMAL, STATE_DOWN });
            _stateSubstituteDict.Add(STATE_DOWN, new[] { STATE_OVER, STATE_NORMAL });
            // Disable falls back only to itself, so a component without a disable state is still
            // set to disable rather than borrowing another look.
            _stateSubstituteDict.Add(STATE_DISABLE, new[] { STATE_DISABLE });
        }

        public static void InstantClearState(Selectable selectable)
        {
            ChangeState(selectable.gameObject, STATE_NORMAL);
        }

        public static void DoStateTransition(Selectable selectable, int state, bool instant)
        {
            switch (state)
            {
                case 0:
                    ChangeState(selectable.gameObject, STATE_NORMAL);
                    break;
                case 1:
                    ChangeState(selectable.gameObject, STATE_OVER);
                    break;
                case 2:
                    ChangeState(selectable.gameObject, STATE_DOWN);
                    break;
                case 3:
                    ChangeState(selectable.gameObject, STATE_DISABLE);
                    break;
            }
        }

        private static void ChangeState(GameObject go, string state)
        {
            var changeables = POOL.Get();
            go.GetComponentsInChildren(false, changeables);

            for (int i = 0; i < changeables.Count; i++)
            {
                var changeable = changeables[i];
                var targetState = state;

                if (!changeable.HasState(state))
                {
                    // For example, asking for over on a component that has only normal and down
                    // gives it normal, the first listed substitute it has.
                    targetState = GetSubstituteState(changeable, state);
                }

                changeables[i].State = targetState;
            }

            POOL.Release(changeables);
        }

        private static string GetSubstituteState(StateChangeable changeable, string state)
        {
            var substitutes = _stateSubstituteDict[state];

            for (int i = 0; i < substitutes.Length; i++)
            {
                if (changeable.HasState(substitutes[i]))
                    return substitutes[i];
            }

            // When no substitute is defined, the requested name is assigned unchanged.
            return state;
        }
    }
}
