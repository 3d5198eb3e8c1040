/*
 * Adds a nullable CheckState to the button monitor, so the tracked value can be true, false or
 * null, with changes going through the shared callback.
 */
using System.Windows;

namespace PrisaFen
{
    public class RibbonToggleButtonMonitor : RibbonButtonMonitor
    {
        #region Properties

        public static readonly DependencyProperty CheckStateProperty = DependencyProperty.Register("CheckState",
            typeof(bool?), typeof(RibbonToggleButtonMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));

        #endregion
    }
}
