/*
 * Registers a SeparatorStyle dependency property whose changes are handled by the shared
 * BindingsMonitor.RibbonElement_PropertyChanged handler.
 */
using EvnoTec.Windows;

namespace PrisaFen
{
    public class RibbonSeparatorMonitor
        : RibbonItemMonitor
    {
        public static readonly System.Windows.DependencyProperty SeparatorStyleProperty = System.Windows.DependencyProperty.Register
            ("SeparatorStyle", typeof(RibbonSeparatorStyle), typeof(RibbonSeparatorMonitor), new System.Windows.PropertyMetadata(BindingsMonitor.RibbonElement_PropertyChanged) );

    }
}
