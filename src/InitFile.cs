using System;
using System.Collections;
using System.IO;

namespace Library
{
    // a settings file of key=value lines, read in file order
    public class InitFile
    {
        private ArrayList Keys;
        private ArrayList Values;

        /// <summary>
        /// Each line is split at its first '=' and both sides are trimmed. A line without '=' is
        /// skipped.
        /// </summary>
        public InitFile( string file_name)
        {
            Keys = new ArrayList();
            Values = new ArrayList();
            foreach (string line in File.ReadAllLines( file_name))
            {
                int i = line.IndexOf('=');
                if (i == -1)
                    continue;
                Keys.Add( line.Substring( 0, i).Trim());
                Values.Add( line.Substring( i + 1).Trim());
            }
        }

        /// <summary>
        /// Every key in file order; a repeated key is listed as often as it stands.
        /// </summary>
        public string[] List()
        {
            return (string[])Keys.ToArray( typeof(string));
        }

        /// <summary>
        /// The value of the first entry with the key, or an empty string when there is none.
        /// </summary>
        public string GetString( string key)
        {
            string value = String.Empty;
            int i = Keys.IndexOf( key);
            if (i != -1)
                value = (string)Values[i];
            return value;
        }
    }
}
