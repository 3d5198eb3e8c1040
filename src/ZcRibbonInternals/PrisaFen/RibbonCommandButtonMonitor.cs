/*
 * Registers two string dependency properties, Macro and MenuMacroId, on a monitor derived from the
 * toggle-button monitor. Changes to either value go to the shared
 * BindingsMonitor.RibbonElement_PropertyChanged handler.
 */
namespace PrisaFen
{
    public class RibbonCommandButtonMonitor : RibbonToggleButtonMonitor
    {
        public static readonly System.Windows.DependencyProperty MacroProperty = System.Windows.DependencyProperty.Register
            (
                "Macro", 
                typeof(string),
                typeof(RibbonCommandButtonMonitor), 
                new System.Windows.PropertyMetadata(BindingsMonitor.RibbonElement_PropertyChanged)
            );

        /// <summary>
        /// Same shared change handler as Macro, so edits to either value are processed the same
        /// way.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MenuMacroIdProperty = System.Windows.DependencyProperty.Register
            (
                "MenuMacroId", 
                typeof(string),
                typeof(RibbonCommandButtonMonitor), 
                new System.Windows.PropertyMetadata(BindingsMonitor.RibbonElement_PropertyChanged)
            );
    }
}
