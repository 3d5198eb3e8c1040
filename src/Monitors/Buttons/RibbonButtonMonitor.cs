/*
 * Adds an Orientation dependency property to the command-item monitor and routes its changes to
 * the same shared RibbonElement_PropertyChanged callback that its base monitors use.
 */
using System.Windows;
using EvnoTec.Windows;
using System.Windows.Controls;

namespace PrisaFen
{
    public class RibbonButtonMonitor : RibbonCommandItemMonitor
    {
        #region Properties

        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation",
            typeof(Orientation), typeof(RibbonButtonMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));

        #endregion
    }
}
