/*
 * Holds one code/name pair. IsEqual matches on the code alone, while Compare orders items by name,
 * case-insensitively and under the current culture. ToString returns the code, so a ComboBox
 * showing these items lists codes, not names.
 */
using System;
using System.Globalization;

namespace Library
{
    // a single state item with a code and a name
    public class StateItem
    {
        public string StateCode;
        public string StateName;

        public StateItem()
        {
            StateCode = String.Empty;
            StateName = String.Empty;
        }

        public StateItem( string s_code, string s_name )
        {
            StateCode = s_code;
            StateName = s_name;
        }

        public StateItem( StateItem i )
        {
            StateCode = i.StateCode;
            StateName = i.StateName;
        }

        public bool IsEqual( string s_code)
        {
            bool is_equal = false;
            CultureInfo cul = CultureInfo.InvariantCulture;
            CompareOptions co = CompareOptions.IgnoreCase
                              | CompareOptions.IgnoreSymbols;
            // The invariant culture with IgnoreSymbols skips whitespace and punctuation, so "c.a"
            // or "C A" equals "CA".
            if (String.Compare( StateCode, s_code, cul, co) == 0)
                is_equal = true;
            return is_equal;
        }

        public int Compare( StateItem that)
        {
            return String.Compare( StateName, that.StateName, true);
        }
        public override string ToString()
        {
            return StateCode;
        }
    }
}
