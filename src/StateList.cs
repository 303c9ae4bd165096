/*
 * Keeps an ArrayList of StateItem code/name pairs, seeded from a built-in table or rebuilt from an
 * InitFile. Lookups by code or by name scan from the front. They match ignoring case, whitespace
 * and punctuation under the invariant culture, and return the first hit or -1. Insert and Override
 * place items in name order. Resolve, Code2Name and Name2Code map between the two fields. DropFill
 * hands the items themselves to a Forms or WPF ComboBox, which MyState then searches by code.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Library
{
    // a collection of state items
    public class StateList 
    {
        /// <summary>
        /// Every element must be a StateItem: the indexers and all the loops cast each one, so any
        /// other type throws InvalidCastException.
        /// </summary>
        public ArrayList States;
        /// <summary>
        /// Only the copy constructor touches this here. Nothing checks it against States.
        /// </summary>
        public string Default;  // it may be invalid!!!

        /// <summary>
        /// Seeds 54 entries, including DC, Guam, Puerto Rico and the Virgin Islands, and leaves
        /// Default empty.
        /// </summary>
        public StateList()
        {
            States = new ArrayList();
            States.Add( new StateItem( "AL", "Alabama"));
            States.Add( new StateItem( "AK", "Alaska" ));
            States.Add( new StateItem( "AZ", "Arizona" ));
            States.Add( new StateItem( "AR", "Arkansas" ));
            States.Add( new StateItem( "CA", "California" ));
            States.Add( new StateItem( "CO", "Colorado" ));
            States.Add( new StateItem( "CT", "Connecticut" ));
            States.Add( new StateItem( "DE", "Delaware" ));
            States.Add( new StateItem( "DC", "District of Columbia" ));
            States.Add( new StateItem( "FL", "Florida" ));
            States.Add( new StateItem( "GA", "Georgia" ));
            States.Add( new StateItem( "GU", "Guam" ));
            States.Add( new StateItem( "HI", "Hawaii" ));
            States.Add( new StateItem( "ID", "Idaho" ));
            States.Add( new StateItem( "IL", "Illinois" ));
            States.Add( new StateItem( "IN", "Indiana" ));
            States.Add( new StateItem( "IA", "Iowa" ));
            States.Add( new StateItem( "KS", "Kansas" ));
            States.Add( new StateItem( "KY", "Kentucky" ));
            States.Add( new StateItem( "LA", "Louisiana" ));
            States.Add( new StateItem( "ME", "Maine" ));
            States.Add( new StateItem( "MD", "Maryland" ));
            States.Add( new StateItem( "MA", "Massachusetts" ));
            States.Add( new StateItem( "MI", "Michigan" ));
            States.Add( new StateItem( "MN", "Minnesota" ));
            States.Add( new StateItem( "MS", "Mississippi" ));
            States.Add( new StateItem( "MO", "Missouri" ));
            States.Add( new StateItem( "MT", "Montana" ));
            States.Add( new StateItem( "NE", "Nebraska" ));
            States.Add( new StateItem( "NV", "Nevada" ));
            States.Add( new StateItem( "NH", "New Hampshire" ));
            States.Add( new StateItem( "NJ", "New Jersey" ));
            States.Add( new StateItem( "NM", "New Mexico" ));
            States.Add( new StateItem( "NY", "New York" ));
            States.Add( new StateItem( "NC", "North Carolina" ));
            States.Add( new StateItem( "ND", "North Dakota" ));
            States.Add( new StateItem( "OH", "Ohio" ));
            States.Add( new StateItem( "OK", "Oklahoma" ));
            States.Add( new StateItem( "OR", "Oregon" ));
            States.Add( new StateItem( "PA", "Pennsylvania" ));
            States.Add( new StateItem( "PR", "Puerto Rico" ));
            States.Add( new StateItem( "RI", "Rhode Island" ));
            States.Add( new StateItem( "SC", "South Carolina" ));
            States.Add( new StateItem( "SD", "South Dakota" ));
            States.Add( new StateItem( "TN", "Tennessee" ));
            States.Add( new StateItem( "TX", "Texas" ));
            States.Add( new StateItem( "UT", "Utah" )); 
            States.Add( new StateItem( "VT", "Vermont" ));
            States.Add( new StateItem( "VI", "Virgin Islands" ));
            States.Add( new StateItem( "VA", "Virginia" ));
            States.Add( new StateItem( "WA", "Washington" ));
            States.Add( new StateItem( "WV", "West Virginia" ));
            States.Add( new StateItem( "WI", "Wisconsin" ));
            States.Add( new StateItem( "WY", "Wyoming" ));
            Default = String.Empty;
        }

        /// <summary>
        /// Deep copy: each item is rebuilt with the StateItem copy constructor, so editing a copied
        /// item leaves the source list unchanged.
        /// </summary>
        public StateList( StateList list )
        {
            States = new ArrayList();
            for (int i=0, f=list.States.Count;i<f;i++)
            {
                States.Add( new StateItem((StateItem)list.States[i]));
            }
            Default = list.Default;
        }

        public int Count
        {
            get { return States.Count; }
        }

        /// <summary>
        /// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the ArrayList.
        /// </summary>
        public StateItem this[int i]
        {
            get { return (StateItem)States[i]; }
        }

        /// <summary>
        /// Uses IndexOf's loose matching, so this["n.y."] returns the New York item. An unknown
        /// code throws instead of returning null.
        /// </summary>
        public StateItem this[string s_code]
        {
            get
            {
                int i = IndexOf(s_code);
                if (i == -1)
                    throw new Exception("State code \"" + s_code + "\" not found.");
                return (StateItem)States[i];
            }
        }

        public void Override(InitFile init)
        {
            // Clearing comes first, so if init.List() returns no keys, the list ends up empty and
            // the built-in seed is lost.
            States.Clear();
            string[] items = init.List();
            if (items.Length > 0)
            {
                // Each key becomes a code, and the value stored under that key becomes its name.
                for (int i = 0; i < items.Length; i++)
                    States.Add(new StateItem(items[i], init.GetString(items[i])));
                // then sort it...
                for (int i = States.Count - 1; i > 0; i--)
                    for (int j = 0; j < i; j++)
                    {
                        StateItem item0 = (StateItem)States[j];
                        StateItem item1 = (StateItem)States[j + 1];
                        if (item0.Compare(item1) > 0)
                        {
                            States[j] = item1;
                            States[j + 1] = item0;
                        }
                    }
            }
        }

        /// <summary>
        /// Puts the item before the first existing item whose name sorts after it, and returns its
        /// index. This keeps name order only if the list is already in name order. Example:
        /// inserting Kansas into [Iowa, Kentucky] stops at i=1 and inserts there. An item whose
        /// name equals an existing one goes after it. With no later name, ArrayList.Add appends it
        /// and returns the last index.
        /// </summary>
        public int Insert( StateItem the_item)
        {
            int idx = -1;
            for (int i=0, f=States.Count;i<f;i++)
            {
                if (((StateItem)States[i]).Compare(the_item) > 0)
                {
                    States.Insert( i, the_item);
                    idx = i;
                    break;
                }
            }
            if (idx == -1)
                idx = States.Add( the_item);
            return idx;
        }

        // The Forms overload stands first: mono tries overloads in declared order and fails at a
        // WPF one, since WPF is missing there.
        /// <summary>
        /// Appends without clearing, so calling it twice lists every state twice. The same
        /// StateItem objects are shared with the dropdown, not copied.
        /// </summary>
        public void DropFill( System.Windows.Forms.ComboBox drop )
        {
            for (int i=0, f=States.Count;i<f;i++)
                drop.Items.Add(States[i]);
        }

        public void DropFill( System.Windows.Controls.ComboBox drop )
        {
            for (int i=0, f=States.Count;i<f;i++)
                drop.Items.Add(States[i]);
        }

        /// <summary>
        /// Same matching as FindCode, through StateItem.IsEqual. Only the first match is reported.
        /// </summary>
        public int IndexOf(string s_code)
        {
            int idx = -1;
            for (int i = 0, f = States.Count; i < f; i++)
            {
                StateItem item = (StateItem)States[i];
                if (item.IsEqual(s_code))
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }

        /// <summary>
        /// The name is tried only when the code finds nothing. On a hit both refs are overwritten
        /// with the stored values: code "tx" with any name gives "TX" and "Texas". On a miss both
        /// stay unchanged and the result is false.
        /// </summary>
        public bool Resolve(ref string s_code, ref string s_name)
        {
            bool found = false;
            int i = FindCode(s_code);
            if (i != -1)
            {
                StateItem item = (StateItem)States[i];
                s_code = item.StateCode;
                s_name = item.StateName;
                found = true;
            }
            else
            {
                i = FindName(s_name);
                if (i != -1)
                {
                    StateItem item = (StateItem)States[i];
                    s_code = item.StateCode;
                    s_name = item.StateName;
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Returns String.Empty for an unknown code. For example, Code2Name("ca") gives
        /// "California".
        /// </summary>
        public string Code2Name(string s_code)
        {
            string name = String.Empty;
            int i = FindCode(s_code);
            if (i != -1)
                name = ((StateItem)States[i]).StateName;
            return name;
        }
        /// <summary>
        /// Returns String.Empty for an unknown name. Spacing and punctuation are ignored, so
        /// Name2Code("newyork") gives "NY".
        /// </summary>
        public string Name2Code(string s_name)
        {
            string code = String.Empty;
            int i = FindName(s_name);
            if (i != -1)
                code = ((StateItem)States[i]).StateCode;
            return code;
        }

        /// <summary>
        /// Repeats the comparison in StateItem.IsEqual, so the two must be kept in step.
        /// </summary>
        private int FindCode(string s_code)
        {
            int idx = -1;
            CultureInfo cul = CultureInfo.InvariantCulture;
            CompareOptions co = CompareOptions.IgnoreCase
                              | CompareOptions.IgnoreSymbols;
            for (int i = 0, f = States.Count; i < f; i++)
            {
                StateItem item = (StateItem)States[i];
                if (String.Compare(item.StateCode, s_code, cul, co) == 0)
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }

        /// <summary>
        /// Same rules as FindCode, applied to StateName. For example, "north-dakota" matches "North
        /// Dakota", because the hyphen and the space are both ignored.
        /// </summary>
        private int FindName(string s_name)
        {
            int idx = -1;
            CultureInfo cul = CultureInfo.InvariantCulture;
            CompareOptions co = CompareOptions.IgnoreCase
                              | CompareOptions.IgnoreSymbols;
            for (int i = 0, f = States.Count; i < f; i++)
            {
                StateItem item = (StateItem)States[i];
                if (String.Compare(item.StateName, s_name ,cul, co) == 0)
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }
    }
}
