/*
 * Adds command state to the item monitor: the command handler and its parameter, and the active,
 * checkable and checked flags. Each of these reports changes through the shared callback that
 * every item-level monitor uses.
 */
using System.Windows;
using ZwRibbonBase;
using EvnoTec.Windows;

namespace PrisaFen
{
    public class RibbonCommandItemMonitor : RibbonItemMonitor
    {
        #region Properties

        public static readonly DependencyProperty CommandHandlerProperty = DependencyProperty.Register("CommandHandler",
            typeof(ICommand), typeof(RibbonCommandItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));       
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter",
            typeof(object), typeof(RibbonCommandItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));        
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive",
            typeof(bool), typeof(RibbonCommandItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));    
        public static readonly DependencyProperty IsCheckableProperty = DependencyProperty.Register("IsCheckable",
            typeof(bool), typeof(RibbonCommandItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));      
        /// <summary>
        /// IsChecked is a plain bool that defaults to false, unlike the nullable CheckState on the
        /// toggle-button monitor. A bound value moving from false to true raises the callback once,
        /// and a repeated true raises nothing.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked",
            typeof(bool), typeof(RibbonCommandItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));

        #endregion
    }
}
