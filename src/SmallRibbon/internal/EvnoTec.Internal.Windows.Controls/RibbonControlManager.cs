/*
 * Holds static flags that record whether something was modified, which kinds changed, and whether
 * work comes from internal callers.
 */
using System;

namespace EvnoTec.Internal.Windows
{
    public static class RibbonControlManager
    {
        /// <summary>
        /// Power-of-two values let ModifiedOptions combine kinds, e.g. RibbonRoot | ToolBarSource
        /// is 9.
        /// </summary>
        [Flags]
        public enum Options
        {
            RibbonRoot = 1,
            PendingRootMessage = 2,
            DefaultDocument = 4,
            ToolBarSource = 8
        }

        public static bool FromInternal { get; set; }

        public static bool FromInternalModified { get; set; }

        public static bool Modified { get; set; }

        public static Options ModifiedOptions { get; set; }
    }
}
