using System;
using System.Windows.Forms;
namespace Library
{
    // this class is used to hold a dynamic 'current' state
    public class MyState
    {
        /// <summary>
        /// Holds the selected code and name; both start empty, so the first Changed call with any
        /// non-empty code always reports a change.
        /// </summary>
        public string StateCode;
        public string StateName;
        /// <summary>
        /// Fallback code for GetStateItem when the asked-for code is not in the dropdown; it is
        /// never checked against any list.
        /// </summary>
        public string Default;
    
        public MyState()
        {
            StateCode = String.Empty;
            StateName = String.Empty;
            Default = String.Empty;
        }

        /// <summary>
        /// Compares codes ignoring case only, so "ca" after "CA" is not a change. The name is
        /// copied only when the code differs, so a renamed item with the same code leaves StateName
        /// stale.
        /// </summary>
        public bool Changed( StateItem the_state)
        {
            bool replaced = false;
            if (String.Compare(StateCode,the_state.StateCode,true) != 0)
            {
                StateCode = the_state.StateCode;
                StateName = the_state.StateName;
                replaced = true;
            }
            return replaced;
        }
        
        // Each Forms overload stands first: mono tries overloads in declared order and fails at a
        // WPF one, since WPF is missing there.
        /// <summary>
        /// Returns -1 when nothing matches. Every item must be a StateItem or the cast throws.
        /// </summary>
        public int GetStateIndex( System.Windows.Forms.ComboBox drop, string s_code)
        {
            int idx = -1;
            for (int f = drop.Items.Count, i=0;i<f;i++)
            {
                if (((StateItem)drop.Items[i]).IsEqual(s_code))
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }
        public int GetStateIndex( System.Windows.Controls.ComboBox drop, string s_code)
        {
            int idx = -1;
            for (int f = drop.Items.Count, i=0;i<f;i++)
            {
                if (((StateItem)drop.Items[i]).IsEqual(s_code))
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }
        
        /// <summary>
        /// Falls back from s_code to Default to the first item. An empty dropdown still throws,
        /// because index 0 does not exist.
        /// </summary>
        public StateItem GetStateItem(System.Windows.Forms.ComboBox drop, string s_code)
        {
            int idx = GetStateIndex(drop, s_code);
            // if not found, look for the default
            if (idx == -1)
            {
                idx = GetStateIndex(drop, Default);
                // still not found? just use the first one
                if (idx == -1)
                    idx = 0;
            }
            return (StateItem)drop.Items[idx];
        }
        public StateItem GetStateItem( System.Windows.Controls.ComboBox drop, string s_code)
        {
            int idx = GetStateIndex( drop, s_code);
            // if not found, look for the default
            if (idx == -1)
            {
                idx = GetStateIndex( drop, Default);
                // still not found? just use the first one
                if (idx == -1)
                    idx = 0;
            }
            return (StateItem)drop.Items[idx];
        }
    }
}
