/*
 * Builds monitor objects for a ribbon tree. For each element it creates a matching monitor, binds
 * it one-way to the element's properties and hooks it to the element's child collections, then
 * recurses into child items so nested content is covered. BuildBindingRelationships covers the
 * ribbon root and the quick access toolbar, BuildPanelBindings starts a panel subtree, and
 * BuildRibbonElementBindings sends an item to the builder for its type. Each type-specific builder
 * first calls the builder for the more general kind, then adds its own bindings. Modify records
 * changes in shared flags on RibbonControlManager and does nothing while FromInternal is set.
 */
using System.ComponentModel;
using System.Collections.Specialized;
using EvnoTec.Windows;
using EvnoTec.ZaldeLix.Ribbon;
using EvnoTec.Internal.Windows;

namespace PrisaFen
{
    public static class ElementBindings
    {
        /// <summary>
        /// Sets Modified and ORs op into ModifiedOptions, so calls with different options
        /// accumulate; for example, a ToolBarSource change followed by a root change leaves both
        /// options set. While FromInternal is true the call does nothing, which keeps the building
        /// code's own binding updates from counting as edits. Nothing here ever clears the flags.
        /// </summary>
        public static void Modify(RibbonControlManager.Options op = RibbonControlManager.Options.RibbonRoot)
        {
            if (RibbonControlManager.FromInternal)
            {
                return;
            }

            RibbonControlManager.Modified = true;
            RibbonControlManager.ModifiedOptions |= op;
        }

        public static void BuildBindingRelationships()
        {
            // FromInternal stays set for the whole build, so property callbacks raised while the
            // new bindings take their first values reach Modify and return without marking
            // anything. It is cleared only at the end of this method.
            RibbonControlManager.FromInternal = true;
            ///Monitor RibbonRoot
            RibbonRootMonitor monitor = new RibbonRootMonitor();
            // All five bindings read from ComponentManager.Ribbon; if that is null, SetBinding
            // returns null for each one and the monitor stays unbound.
            monitor.SetBinding(ComponentManager.Ribbon, RibbonRootMonitor.TabsProperty, "Tabs");
            monitor.SetBinding(ComponentManager.Ribbon, RibbonRootMonitor.ActiveTabProperty, "ActiveTab");
            monitor.SetBinding(ComponentManager.Ribbon, RibbonRootMonitor.PanelEnabledProperty, "IsPanelEnabled");
            monitor.SetBinding(ComponentManager.Ribbon, RibbonRootMonitor.TabSwitchingEnabledProperty, "IsTabSwitchingEnabled");
            monitor.SetBinding(ComponentManager.Ribbon, RibbonRootMonitor.ItemSizeProperty, "ItemSize");

            // Tabs is read only after the bindings are set; if the ribbon has no tab collection,
            // tab additions and removals are not watched.
            if (null != monitor.Tabs)
            {
                monitor.Tabs.CollectionChanged +=
                    new System.Collections.Specialized.NotifyCollectionChangedEventHandler(monitor.RibbonTabs_CollectionChanged);
            }

            ///Monitor QuickAccessToolBar
            QuickAccessToolBarMonitor quickAccessToolBarMonitor = new QuickAccessToolBarMonitor();

            // The same pattern applies to the quick access toolbar: a null
            // ComponentManager.QuickAccessToolBar leaves every one of these bindings unset.
            quickAccessToolBarMonitor.SetBinding(
                        ComponentManager.QuickAccessToolBar,
                        QuickAccessToolBarMonitor.DefaultCommandsProperty,
                        "DefaultCommands");
            quickAccessToolBarMonitor.SetBinding(
                        ComponentManager.QuickAccessToolBar,
                        QuickAccessToolBarMonitor.CustomizeVisibilityItemsProperty,
                        "CustomizeVisibilityItems");
            quickAccessToolBarMonitor.SetBinding(
                        ComponentManager.QuickAccessToolBar,
                        QuickAccessToolBarMonitor.StandardCommandsProperty,
                        "StandardCommands");
            quickAccessToolBarMonitor.SetBinding(
                        ComponentManager.QuickAccessToolBar,
                        QuickAccessToolBarMonitor.IsMenuBarVisibleProperty,
                        "IsMenuBarVisible");
            
            // IsEnabled and IsVisible are registered on the base ToolBarSourceMonitor but bound
            // here on the derived monitor, and their callbacks mark the ToolBarSource option.
            quickAccessToolBarMonitor.SetBinding(
                        ComponentManager.QuickAccessToolBar,
                        ToolBarSourceMonitor.IsEnabledProperty,
                        "IsEnabled");
            quickAccessToolBarMonitor.SetBinding(
                        ComponentManager.QuickAccessToolBar,
                        ToolBarSourceMonitor.IsVisibleProperty,
                        "IsVisible");

            // The CustomizeVisibilityItems getter reads the value just bound, so this check must
            // come after the binding above; with no collection, nothing is subscribed.
            if (null != quickAccessToolBarMonitor.CustomizeVisibilityItems)
            {
                quickAccessToolBarMonitor.CustomizeVisibilityItems.CollectionChanged +=
                    new System.Collections.Specialized.NotifyCollectionChangedEventHandler(
                                quickAccessToolBarMonitor.CustomizeVisibilityItems_CollectionChanged);
            }

            // Reset last; once the flag is clear, later changes count as modifications again.
            RibbonControlManager.FromInternal = false;
        }

        /// <summary>
        /// Builds the monitor for one panel and then, if the panel has a source, the whole source
        /// subtree. It does not touch FromInternal, so the caller decides whether changes raised
        /// while these bindings take their first values are counted.
        /// </summary>
        public static void BuildPanelBindings(RibbonPanel panel)
        {
            ///Monitor RibbonPanel
            if (null == panel)
            {
                return;
            }

            RibbonPanelMonitor monitor = new RibbonPanelMonitor();
            monitor.SetBinding(panel, RibbonPanelMonitor.SourceProperty, "Source");
            monitor.SetBinding(panel, RibbonPanelMonitor.IsEnabledProperty, "IsEnabled");
            monitor.SetBinding(panel, RibbonPanelMonitor.IsVisibleProperty, "IsVisible");
            // Subscribing also gives the panel a reference to the monitor, which is otherwise held
            // only by this local variable.
            panel.PropertyChanged += new PropertyChangedEventHandler(monitor.OnPropertyChanged);

            ///Monitor RibbonPanelSource
            if (null == panel.Source)
            {
                return;
            }

            // A null panel source has already returned above, so BuildPanelSourceBindings' own
            // null guard is not reached from here.
            BuildPanelSourceBindings(panel.Source);
        }

        /// <summary>
        /// Binds a panel source, watches its Items collection and recurses into every non-null
        /// item. A null source does nothing, and a null or empty item list stops right after the
        /// monitor itself is set up.
        /// </summary>
        public static void BuildPanelSourceBindings(RibbonPanelSource source)
        {
            if (null == source)
            {
                return;
            }

            RibbonPanelSourceMonitor monitor = new RibbonPanelSourceMonitor();
            monitor.SetBinding(source, RibbonPanelSourceMonitor.DescriptionProperty, "Description");
            monitor.SetBinding(source, RibbonPanelSourceMonitor.DialogLauncherProperty, "DialogLauncher");
            monitor.SetBinding(source, RibbonPanelSourceMonitor.IdProperty, "Id");
            monitor.SetBinding(source, RibbonPanelSourceMonitor.TitleProperty, "Title");
            monitor.SetBinding(source, RibbonPanelSourceMonitor.KeyTipProperty, "KeyTip");
            monitor.SetBinding(source, RibbonPanelSourceMonitor.NameProperty, "Name");
            monitor.SetBinding(source, RibbonPanelSourceMonitor.TagProperty, "Tag");
            monitor.SetBinding(source, RibbonPanelSourceMonitor.ItemsProperty, "Items");

            source.PropertyChanged += new PropertyChangedEventHandler(monitor.OnPropertyChanged);

            // monitor.Items is read only after the Items binding above is set, so the subscription
            // must come after the bindings.
            if (null != monitor.Items)
            {
                monitor.Items.CollectionChanged += new NotifyCollectionChangedEventHandler(monitor.RibbonItems_CollectionChanged);
            }

            if (null == source.Items || source.Items.Count <= 0)
            {
                return;
            }

            // Each child goes through BuildRibbonElementBindings, which picks the builder by
            // runtime type and may recurse further into nested lists and row panels.
            foreach (RibbonItem item in source.Items)
            {
                //bind all items to monitor
                if (null != item)
                {
                    BuildRibbonElementBindings(item);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as BuildPanelSourceBindings for a sub-panel source, with fewer
        /// bound properties (no Title, KeyTip or DialogLauncher) and its own collection handler.
        /// </summary>
        public static void BuildSubPanelSourceBindings(RibbonSubPanelSource source)
        {
            ///Monitor RibbonSubPanelSource
            if (null == source)
            {
                return;
            }

            RibbonSubPanelSourceMonitor monitor = new RibbonSubPanelSourceMonitor();

            monitor.SetBinding(source, RibbonSubPanelSourceMonitor.DescriptionProperty, "Description");
            monitor.SetBinding(source, RibbonSubPanelSourceMonitor.IdProperty, "Id");
            monitor.SetBinding(source, RibbonSubPanelSourceMonitor.NameProperty, "Name");
            monitor.SetBinding(source, RibbonSubPanelSourceMonitor.TagProperty, "Tag");
            monitor.SetBinding(source, RibbonSubPanelSourceMonitor.ItemsProperty, "Items");

            source.PropertyChanged += new PropertyChangedEventHandler(monitor.OnPropertyChanged);

            if (null != monitor.Items)
            {
                monitor.Items.CollectionChanged += new NotifyCollectionChangedEventHandler(monitor.Items_CollectionChanged);
            }

            if (null == source.Items || source.Items.Count <= 0)
            {
                return;
            }

            foreach (RibbonItem item in source.Items)
            {
                //bind item to monitor
                if (null != item)
                {
                    BuildRibbonElementBindings(item);
                }
            }
        }

        /// <summary>
        /// Dispatches by runtime type to the matching builder. The tests run in order and the first
        /// match wins, so a more specific type must be tested before any type it also matches. For
        /// example, an item that is both a RibbonToggleButton and a RibbonButton gets the toggle
        /// builder, which still adds the button bindings through its chain.
        /// </summary>
        public static void BuildRibbonElementBindings(RibbonItem obj)
        {
            if (null == obj)
            {
                return;
            }

            if (obj is RibbonSplitButton)
            {
                BuildRibbonSplitButtonBindings(obj);
            }
            else if (obj is RibbonRowPanel)
            {
                BuildRibbonRowPanelBindings(obj);
            }
            else if (obj is RibbonCombo)
            {
                BuildRibbonComboBindings(obj);
            }
            else if (obj is RibbonCommandButton)
            {
                BuildRibbonCommandButtonBindings(obj);
            }
            else if (obj is RibbonToggleButton)
            {
                BuildRibbonToggleButtonBindings(obj);
            }
            else if (obj is RibbonButton)
            {
                BuildRibbonButtonBindings(obj);
            }
            else if (obj is RibbonSeparator)
            {
                BuildRibbonSeparatorBindings(obj);
            }
            else if (obj is RibbonCommandItem)
            {
                BuildRibbonCommandItemBindings(obj);
            }
            else if (null != obj)
            {
                // Any item that matched none of the tests above gets only the common RibbonItem
                // bindings.
                BuildRibbonItemBindings(obj);
            }   
        }

        /// <summary>
        /// Public entry for plain items: it creates a base RibbonItemMonitor and passes it to the
        /// overload below, which does the shared work for every monitor kind.
        /// </summary>
        public static void BuildRibbonItemBindings(RibbonItem item)
        {
            if (null == item)
            {
                return;
            }

            BuildRibbonItemBindings(new RibbonItemMonitor(), item);
        }

        /// <summary>
        /// Shared base step of every builder chain: it subscribes the monitor to PropertyChanged
        /// and binds the fifteen properties common to all ribbon items onto util, whatever its
        /// concrete monitor type.
        /// </summary>
        private static void BuildRibbonItemBindings(RibbonItemMonitor util, RibbonItem item)
        {
            if (null == item || null == util)
            {
                return;
            }

            //item的监控和Ui的互动
            item.PropertyChanged += new PropertyChangedEventHandler(util.OnPropertyChanged);
            util.SetBinding(item, RibbonItemMonitor.DescriptionProperty, "Description");
            util.SetBinding(item, RibbonItemMonitor.TextProperty, "Text");
            util.SetBinding(item, RibbonItemMonitor.IdProperty, "Id");
            util.SetBinding(item, RibbonItemMonitor.IsEnabledProperty, "IsEnabled");
            util.SetBinding(item, RibbonItemMonitor.GroupNameProperty, "GroupName");
            util.SetBinding(item, RibbonItemMonitor.IsToolTipEnabledProperty, "IsToolTipEnabled");
            util.SetBinding(item, RibbonItemMonitor.IsVisibleProperty, "IsVisible");
            util.SetBinding(item, RibbonItemMonitor.ShowImageProperty, "ShowImage");
            util.SetBinding(item, RibbonItemMonitor.ShowTextProperty, "ShowText");
            util.SetBinding(item, RibbonItemMonitor.LargeImageProperty, "LargeImage");
            util.SetBinding(item, RibbonItemMonitor.ImageProperty, "Image");
            util.SetBinding(item, RibbonItemMonitor.SizeProperty, "Size");
            util.SetBinding(item, RibbonItemMonitor.TagProperty, "Tag");
            util.SetBinding(item, RibbonItemMonitor.NameProperty, "Name");
            util.SetBinding(item, RibbonItemMonitor.KeyTipProperty, "KeyTip");
        }

        /// <param name="util">Util of type RibbonItemMonitor</param>
        /// <param name="item">Item</param>
        public static void BuildRibbonCommandItemBindings(RibbonItemMonitor util, RibbonItem item)
        {
            // The properties bound below are registered on RibbonCommandItemMonitor, but a
            // dependency property can be set on any DependencyObject, so the bindings attach to
            // util whatever its monitor subtype.
            if (null == item || null == util)
            {
                return;
            }

            BuildRibbonItemBindings(util, item);
            util.SetBinding(item, RibbonCommandItemMonitor.CommandHandlerProperty,
                "CommandHandler");
            util.SetBinding(item, RibbonCommandItemMonitor.CommandParameterProperty,
                "CommandParameter");
            util.SetBinding(item, RibbonCommandItemMonitor.IsActiveProperty,
                "IsActive");
            util.SetBinding(item, RibbonCommandItemMonitor.IsCheckedProperty,
                "IsChecked");
            util.SetBinding(item, RibbonCommandItemMonitor.IsCheckableProperty,
                "IsCheckable");
        }

        /// <summary>
        /// Each single-argument builder creates the monitor type that matches the item and passes
        /// it to its two-argument overload, which runs the whole chain on that one monitor.
        /// </summary>
        public static void BuildRibbonCommandItemBindings(RibbonItem item)
        {
            if (null == item)
            {
                return;
            }

            BuildRibbonCommandItemBindings(new RibbonCommandItemMonitor(), item);
        }

        public static void BuildRibbonButtonBindings(RibbonItemMonitor util, RibbonItem item)
        {
            if (null == item || null == util)
            {
                return;
            }

            // Button chain: item bindings, then command item bindings, then Orientation; toggle
            // and command buttons extend it further.
            BuildRibbonCommandItemBindings(util, item);
            util.SetBinding(item, RibbonButtonMonitor.OrientationProperty, "Orientation");
        }

        public static void BuildRibbonButtonBindings(RibbonItem item)
        {
            if (null == item)
            {
                return;
            }

            BuildRibbonButtonBindings(new RibbonButtonMonitor(), item);
        }

        public static void BuildRibbonToggleButtonBindings(RibbonItemMonitor util, RibbonItem item)
        {
            if (null == item || null == util)
            {
                return;
            }

            // A toggle button gets the full button chain plus CheckState.
            BuildRibbonButtonBindings(util, item);
            util.SetBinding(item, RibbonToggleButtonMonitor.CheckStateProperty, "CheckState");
        }

        public static void BuildRibbonToggleButtonBindings(RibbonItem item)
        {
            if (null == item)
            {
                return;
            }

            BuildRibbonToggleButtonBindings(new RibbonToggleButtonMonitor(), item);
        }

        public static void BuildRibbonCommandButtonBindings(RibbonItemMonitor util, RibbonItem item)
        {
            if (null == item || null == util)
            {
                return;
            }

            // The deepest chain here: item, command item, button and toggle button bindings, then
            // Macro and MenuMacroId, all on one RibbonCommandButtonMonitor.
            BuildRibbonToggleButtonBindings(util, item);
            util.SetBinding(item, RibbonCommandButtonMonitor.MacroProperty, "Macro");
            util.SetBinding(item, RibbonCommandButtonMonitor.MenuMacroIdProperty, "MenuMacroId");
        }

        public static void BuildRibbonCommandButtonBindings(RibbonItem item)
        {
            if (null == item)
            {
                return;
            }

            BuildRibbonCommandButtonBindings(new RibbonCommandButtonMonitor(), item);
        }

        /// <summary>
        /// List buttons add list bindings to the button chain and recurse into their child items;
        /// in this class they are reached through BuildRibbonSplitButtonBindings.
        /// </summary>
        public static void BuildRibbonListButtonBindings(RibbonItemMonitor util, RibbonItem item)
        {
            if (null == item || null == util)
            {
                return;
            }

            BuildRibbonButtonBindings(util, item);
            util.SetBinding(item, RibbonListButtonMonitor.AllowOrientationProperty, "AllowOrientation");
            util.SetBinding(item, RibbonListButtonMonitor.IsSplitProperty, "IsSplit");
            util.SetBinding(item, RibbonListButtonMonitor.IsGroupingProperty, "IsGrouping");
            util.SetBinding(item, RibbonListButtonMonitor.IsSynchronizedWithCurrentItemProperty, "IsSynchronizedWithCurrentItem");
            util.SetBinding(item, RibbonListButtonMonitor.CurrentProperty, "Current");
            util.SetBinding(item, RibbonListButtonMonitor.SynchronizeOptionProperty, "SynchronizeOption");
            util.SetBinding(item, RibbonListButtonMonitor.ItemsProperty, "Items");

            // The collection hook needs a RibbonListButtonMonitor; for any other monitor type the
            // cast yields null and the hook is skipped, though the Items binding above is still
            // set.
            RibbonListButtonMonitor listButtonMonitor = util as RibbonListButtonMonitor;

            if (null != listButtonMonitor && null != listButtonMonitor.Items)
            {
                listButtonMonitor.Items.CollectionChanged += new NotifyCollectionChangedEventHandler(
                        listButtonMonitor.Items_CollectionChanged);
            }

            // Children are taken from the item itself, not from the monitor, so recursion happens
            // whenever the item is a RibbonListButton with at least one entry.
            RibbonListButton btn = item as RibbonListButton;

            if (null == btn || null == btn.Items || btn.Items.Count <= 0)
            {
                return;
            }

            foreach (RibbonItem obj in btn.Items)
            {
                if (null != obj)
                {
                    BuildRibbonElementBindings(obj);
                }
            }
        }

        public static void BuildRibbonSplitButtonBindings(RibbonItemMonitor util, RibbonItem item)
        {
            if (null == item || null == util)
            {
                return;
            }

            // Split buttons reuse the whole list button chain, including its child recursion, and
            // then bind two list display properties.
            BuildRibbonListButtonBindings(util, item);
            util.SetBinding(item, RibbonSplitButtonMonitor.ListImageSizeProperty, "ListImageSize");
            util.SetBinding(item, RibbonSplitButtonMonitor.ListStyleProperty, "ListStyle");
        }

        public static void BuildRibbonSplitButtonBindings(RibbonItem item)
        {
            if (null == item)
            {
                return;
            }

            BuildRibbonSplitButtonBindings(new RibbonSplitButtonMonitor(), item);
        }

        /// <summary>
        /// List builder used by combos: it adds list properties to the item bindings, hooks the
        /// Items collection and recurses into its entries.
        /// </summary>
        public static void BuildRibbonListBindings(RibbonItemMonitor util, RibbonItem item)
        {
            if (null == item || null == util)
            {
                return;
            }

            BuildRibbonItemBindings(util, item);
            util.SetBinding(item, RibbonListMonitor.CurrentProperty, "Current");
            util.SetBinding(item, RibbonListMonitor.MaxDropDownHeightProperty, "MaxDropDownHeight");
            util.SetBinding(item, RibbonListMonitor.DropDownWidthProperty, "DropDownWidth");
            util.SetBinding(item, RibbonListMonitor.IsGroupingProperty, "IsGrouping");
            util.SetBinding(item, RibbonListMonitor.ItemsProperty, "Items");

            RibbonListMonitor listMonitor = util as RibbonListMonitor;

            if (null != listMonitor && null != listMonitor.Items)
            {
                listMonitor.Items.CollectionChanged += new NotifyCollectionChangedEventHandler(
                        listMonitor.Items_CollectionChanged);
            }

            // Unlike the list button path, children here come from the monitor's bound Items. So
            // no recursion happens when util is not a RibbonListMonitor, even if the item has
            // entries.
            if (null == listMonitor || null == listMonitor.Items || listMonitor.Items.Count <= 0)
            {
                return;
            }

            foreach (RibbonItem obj in listMonitor.Items)
            {
                if (null != obj)
                {
                    BuildRibbonElementBindings(obj);
                }
            }
        }

        public static void BuildRibbonComboBindings(RibbonItem item)
        {
            if (null == item)
            {
                return;
            }

            BuildRibbonComboBindings(new RibbonComboMonitor(), item);
        }

        public static void BuildRibbonComboBindings(RibbonItemMonitor util, RibbonItem item)
        {
            if (null == item || null == util)
            {
                return;
            }

            BuildRibbonListBindings(util, item);
            util.SetBinding(item, RibbonComboMonitor.IsEditableProperty, "IsEditable");
            util.SetBinding(item, RibbonComboMonitor.EditableTextProperty, "EditableText");
            util.SetBinding(item, RibbonComboMonitor.MenuItemsProperty, "MenuItems");

            // MenuItems is watched for changes, but its entries are not walked, so they get no
            // monitors of their own here.
            RibbonComboMonitor comboMonitor = util as RibbonComboMonitor;

            if (null != comboMonitor && null != comboMonitor.MenuItems)
            {
                // The handler is static, so this subscription gives the collection no reference to
                // the monitor instance.
                comboMonitor.MenuItems.CollectionChanged += new NotifyCollectionChangedEventHandler(
                        RibbonComboMonitor.MenuItems_CollectionChanged);
            }
        }

        public static void BuildRibbonRowPanelBindings(RibbonItem item)
        {
            if (null == item)
            {
                return;
            }

            BuildRibbonRowPanelBindings(new RibbonRowPanelMonitor(), item);
        }

        /// <summary>
        /// Row panels bind their own properties, then their sub-panel source, then recurse into
        /// their child items.
        /// </summary>
        public static void BuildRibbonRowPanelBindings(RibbonItemMonitor util, RibbonItem item)
        {
            if (null == item || null == util)
            {
                return;
            }

            BuildRibbonItemBindings(util, item);
            util.SetBinding(item, RibbonRowPanelMonitor.SourceProperty, "Source");
            util.SetBinding(item, RibbonRowPanelMonitor.ItemsProperty, "Items");

            RibbonRowPanelMonitor rowPanelMonitor = util as RibbonRowPanelMonitor;

            if (null != rowPanelMonitor && null != rowPanelMonitor.Items)
            {
                rowPanelMonitor.Items.CollectionChanged += new NotifyCollectionChangedEventHandler(
                        rowPanelMonitor.Items_CollectionChanged);
            }

            RibbonRowPanel rowPanel = item as RibbonRowPanel;

            if (null == rowPanel)
            {
                return;
            }

            // A null Source is handled inside BuildSubPanelSourceBindings, so the child items
            // below are still processed.
            BuildSubPanelSourceBindings(rowPanel.Source);

            if (null == rowPanel.Items || rowPanel.Items.Count <= 0)
            {
                return;
            }

            foreach (RibbonItem obj in rowPanel.Items)
            {
                if (null != obj)
                {
                    BuildRibbonElementBindings(obj);
                }
            }
        }

        /// <summary>
        /// Separators have no two-argument overload; the monitor is created here and gets the item
        /// bindings plus SeparatorStyle.
        /// </summary>
        public static void BuildRibbonSeparatorBindings(RibbonItem item)
        {
            if (null == item)
            {
                return;
            }

            RibbonSeparatorMonitor monitor = new RibbonSeparatorMonitor();

            BuildRibbonItemBindings(monitor, item);
            monitor.SetBinding(item, RibbonSeparatorMonitor.SeparatorStyleProperty, "SeparatorStyle");
        }
    }
}
