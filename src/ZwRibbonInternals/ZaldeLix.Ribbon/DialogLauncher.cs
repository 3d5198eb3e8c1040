/*
 * A ribbon button that also stores a command identifier and a command type as strings. The class
 * has no logic that acts on either value.
 */
using System.Windows;
using System.Windows.Controls;

using EvnoTec.Windows;


namespace EvnoTec.ZaldeLix.Ribbon
{
    public class DialogLauncher : RibbonButton
    {
        private string mCommandId = string.Empty;
        /// <summary>
        /// CommandType defaults to "Macro" and CommandID to an empty string until they are set.
        /// </summary>
        private string mCommandType = "Macro";
        public string CommandID
        {
            set { mCommandId = value; }
            get { return mCommandId; }
        }
        public string CommandType
        {
            get { return mCommandType; }
            set { mCommandType = value; }
        }
        /// <summary>
        /// The constructor does nothing, so both defaults come from the field initializers.
        /// </summary>
        public DialogLauncher()
        { 
        }
    }
}
