/*
 * Base monitor for toolbar sources: changes to its IsEnabled and IsVisible properties are reported
 * through ElementBindings.Modify with the ToolBarSource option.
 */
using System.Windows;
using EvnoTec.Internal.Windows;
using EvnoTec.Windows;
using EvnoTec.Windows.ToolBars;

namespace PrisaFen
{
    public class ToolBarSourceMonitor : BindingsMonitor
    {
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register(
                    "IsEnabled",
                    typeof(bool),
                    typeof(ToolBarSourceMonitor),
                    new PropertyMetadata(
                                new PropertyChangedCallback(ToolBarSource_PropertyChanged)));

        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register(
                    "IsVisible",
                    typeof(bool),
                    typeof(ToolBarSourceMonitor),
                    new PropertyMetadata(
                                new PropertyChangedCallback(ToolBarSource_PropertyChanged)));

        /// <summary>
        /// Shared by both properties and by bindings on derived monitors; it ignores which object
        /// or value changed and records only that a change happened.
        /// </summary>
        public static void ToolBarSource_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ElementBindings.Modify(RibbonControlManager.Options.ToolBarSource);
        }
    }
}
