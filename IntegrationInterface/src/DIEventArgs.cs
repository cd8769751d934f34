/*
 * Carries a command name and a string-keyed parameter dictionary as event data, so one event can
 * deliver different commands.
 */
using System;
using System.Collections.Generic;

namespace IntegrationInterface
{
    public class DIEventArgs : EventArgs
    {
        private string _commandName;
        private Dictionary<string, object> _params;

        public string CommandName
        {
            get { return _commandName; }
            set { _commandName = value; }
        }

        public Dictionary<string, object> Params
        {
            get { return _params; }
            set { _params = value; }
        }

        public DIEventArgs()
        {
        }

        /// <summary>
        /// Keeps the passed dictionary reference itself rather than a copy; a null name or
        /// dictionary is accepted and left for handlers to check.
        /// </summary>
        public DIEventArgs(string commandName, Dictionary<string, object> param)
        {
            this.CommandName = commandName;
            this.Params = param;
        }
    }
}
