/*
 * Watches the ribbon root: its tab collection, active tab, panel and tab-switching switches, and
 * an optional item size. When a tab is added, RibbonTabs_CollectionChanged first calls
 * ElementBindings.Modify. It then creates a RibbonTabMonitor for the tab, binds its properties,
 * subscribes it to the tab's property and panel-collection changes, and builds bindings for every
 * panel already on the tab.
 */
using System.Windows;
using System.Collections.Specialized;
using EvnoTec.Windows;
using ZwRibbonBase;
using EvnoTec.Internal.Windows;
using System;

namespace PrisaFen
{
    public class RibbonRootMonitor : BindingsMonitor
    {
        public static readonly DependencyProperty TabsProperty =
            DependencyProperty.Register("Tabs", typeof(RibbonTabCollection), typeof(RibbonRootMonitor));
        /// <summary>
        /// ActiveTab goes to the separate active-change callback, the one RibbonTabMonitor also
        /// uses for IsActive, rather than the general callback.
        /// </summary>
        public static readonly DependencyProperty ActiveTabProperty = DependencyProperty.Register("ActiveTab", typeof(RibbonTab), typeof(RibbonRootMonitor), new PropertyMetadata(new PropertyChangedCallback(BindingsMonitor.RibbonElement_ActivePropertyChanged)));
        /// <summary>
        /// Here and on the next line, the registered names carry an Is prefix that the field names
        /// lack, so name-based bindings must use IsPanelEnabled and IsTabSwitchingEnabled.
        /// </summary>
        public static readonly DependencyProperty PanelEnabledProperty = DependencyProperty.Register("IsPanelEnabled", typeof(bool), typeof(RibbonRootMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty TabSwitchingEnabledProperty = DependencyProperty.Register("IsTabSwitchingEnabled", typeof(bool), typeof(RibbonRootMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        /// <summary>
        /// Nullable, so the default is null, and a first null value raises no callback.
        /// </summary>
        public static readonly DependencyProperty ItemSizeProperty = DependencyProperty.Register("ItemSize", typeof(RibbonItemSize?), typeof(RibbonRootMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        RibbonTabCollection mTabsCollection;

        public RibbonTabCollection Tabs
        {
            get
            {
                mTabsCollection = (RibbonTabCollection)GetValue(TabsProperty);
                return mTabsCollection;
            }
        }

        public void RibbonTabs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e == null || sender == null)
                return;

            // This call runs before the action is checked, so Remove and Reset also reach Modify.
            // It also runs when the added object turns out not to be a RibbonTab.
            ElementBindings.Modify(RibbonControlManager.Options.PendingRootMessage);

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                var tab = e.NewItems[0] as RibbonTab;
                if (tab == null)
                    return;

                // A fresh monitor is created for each added tab, and no field of this class keeps
                // it.
                var tabMonitor = new RibbonTabMonitor();
                
                tabMonitor.SetBinding(tab, RibbonTabMonitor.PanelsProperty, "Panels");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.DescriptionProperty, "Description");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.IdProperty, "Id");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.IsActiveProperty, "IsActive");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.IsContextualTabProperty, "IsContextualTab");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.IsEnabledProperty, "IsEnabled");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.IsMergedContextualTabProperty, "IsMergedContextualTab");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.IsPanelEnabledProperty, "IsPanelEnabled");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.IsVisibleProperty, "IsVisible");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.KeyTipProperty, "KeyTip");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.NameProperty, "Name");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.TagProperty, "Tag");
                tabMonitor.SetBinding(tab, RibbonTabMonitor.TitleProperty, "Title");

                // The tab's PropertyChanged event now holds a reference to tabMonitor, which keeps
                // the monitor reachable for as long as the tab is.
                tab.PropertyChanged += tabMonitor.OnPropertyChanged;

                // If the bound Panels value is null, no subscription is made, and later panel
                // additions to this tab are then not seen by the tab monitor.
                if (tabMonitor.Panels != null)
                {
                    tabMonitor.Panels.CollectionChanged += tabMonitor.RibbonPanels_CollectionChanged;
                }

                // A null or empty panel list ends the method here.
                if (tab.Panels == null || tab.Panels.Count <= 0)
                    return;

                else
                {
                    foreach (var panel in tab.Panels)
                    {
                        // Null entries are skipped so that one missing panel does not stop the
                        // rest from being bound.
                        if (panel == null)
                            continue;
                        
                       ElementBindings.BuildPanelBindings(panel);
                    }
                }
                
            }
        }
    }
}
