/*
 * Tracks a ribbon panel's visibility, enablement and panel source. Visibility and enablement use
 * the shared change callback. A new Source goes to SourceProperty_PropertyChanged instead, which
 * builds bindings for the whole panel source and then calls ElementBindings.Modify.
 */
using System.Windows;
using EvnoTec.Windows;
using EvnoTec.Internal.Windows;

namespace PrisaFen
{
    public class RibbonPanelMonitor : BindingsMonitor
    {
        #region Properties

        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register("IsVisible",
            typeof(bool), typeof(RibbonPanelMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled",
            typeof(bool), typeof(RibbonPanelMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source",
            typeof(RibbonPanelSource), typeof(RibbonPanelMonitor), new PropertyMetadata(new PropertyChangedCallback(SourceProperty_PropertyChanged)));

        #endregion

        public static void SourceProperty_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // While RibbonControlManager.FromInternal is set, source changes are ignored entirely,
            // and no bindings are built for them.
            if (RibbonControlManager.FromInternal)
                return;          

            var panelSrc = e.NewValue as RibbonPanelSource;

            // Clearing Source to null stops here, with no build and no Modify call.
            if (panelSrc == null)
                return;

            ElementBindings.BuildPanelSourceBindings(panelSrc);
            ElementBindings.Modify(RibbonControlManager.Options.PendingRootMessage);
        }
    }
}
