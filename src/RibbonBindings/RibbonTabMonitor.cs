/*
 * Mirrors one ribbon tab's state for the root monitor, which creates an instance per added tab and
 * binds each property below to the tab member of the same name. Scalar properties report through
 * the shared change callback, IsActive through the separate active-change callback, and Panels has
 * no callback at all. Instead, RibbonPanels_CollectionChanged is subscribed to the panel
 * collection; it builds bindings for a newly added RibbonPanel and then calls
 * ElementBindings.Modify.
 */
using System.Windows;
using EvnoTec.Windows;
using EvnoTec.Internal.Windows;
using System;
using System.Windows.Controls;
using System.Collections.Specialized;

namespace PrisaFen
{
    public class RibbonTabMonitor : BindingsMonitor
    {
        #region Dependency Properties

        /// <summary>
        /// With no metadata, assigning a different panel collection raises nothing here, so only
        /// edits inside the collection that was subscribed to are seen.
        /// </summary>
        public static readonly DependencyProperty PanelsProperty =
            DependencyProperty.Register("Panels", typeof(RibbonPanelCollection), typeof(RibbonTabMonitor));

        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description",
            typeof(string), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty IdProperty = DependencyProperty.Register("Id",
            typeof(string), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        /// <summary>
        /// IsActive goes to the active-change callback rather than the general one, matching the
        /// root monitor's ActiveTab.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive",
            typeof(bool), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_ActivePropertyChanged)));
        public static readonly DependencyProperty IsContextualTabProperty = DependencyProperty.Register("IsContextualTab",
            typeof(bool), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled",
            typeof(bool), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty IsMergedContextualTabProperty = DependencyProperty.Register("IsMergedContextualTab",
            typeof(bool), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty IsPanelEnabledProperty = DependencyProperty.Register("IsPanelEnabled",
            typeof(bool), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register("IsVisible",
            typeof(bool), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty KeyTipProperty = DependencyProperty.Register("KeyTip",
            typeof(string), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name",
            typeof(string), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        /// <summary>
        /// Tag is object-typed here, matching the item monitor but not the string-typed Tag on the
        /// panel-source monitor.
        /// </summary>
        public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag",
            typeof(object), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title",
            typeof(string), typeof(RibbonTabMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));

        #endregion

        RibbonPanelCollection mPanelCollection;

        public RibbonPanelCollection Panels
        {
            get
            {
                // Re-read from the dependency property on each access. The root monitor reads this
                // right after binding and subscribes only when it is non-null.
                mPanelCollection = (RibbonPanelCollection)GetValue(PanelsProperty);
                return mPanelCollection;
            }
        }

        public void RibbonPanels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A null sender or null event args end the method without calling Modify.
            if (e == null || sender == null)
                return;

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only NewItems[0] is handled. A Replace also carries new items, but it skips this
                // branch because only Add is checked.
                var panel = e.NewItems[0] as RibbonPanel;
                
                if (panel == null)
                    return;

                ElementBindings.BuildPanelBindings(panel);
            }

            // Reached on every action except an Add whose first item is not a RibbonPanel, so
            // removing a panel still triggers Modify but builds nothing.
            ElementBindings.Modify(RibbonControlManager.Options.PendingRootMessage);
        }
    }
}
