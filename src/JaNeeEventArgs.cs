/*
 * Carries the name of a pressed button as a string, which the constructor sets once and the
 * read-only Action property returns.
 */
using System;

namespace TowersOfSeldenia
{
    public class JaNeeEventArgs : System.EventArgs
    {
        private string _action;

        public JaNeeEventArgs(string action)
        {
            _action = action;
        }

        /// <summary>
        /// Get de ingedrukte knop.
        /// </summary>
        public string Action
        {
            get
            {
                return _action;
            }
        }
    }
}
