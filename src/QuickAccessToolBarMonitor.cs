/*
 * Monitors the quick access toolbar. Its bound properties and its CustomizeVisibilityItems
 * collection report changes to ElementBindings.Modify with the ToolBarSource option, on top of the
 * IsEnabled and IsVisible handling inherited from ToolBarSourceMonitor.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using EvnoTec.Internal.Windows;
using EvnoTec.Windows;
using EvnoTec.Windows.ToolBars;

namespace PrisaFen
{
    public class QuickAccessToolBarMonitor : ToolBarSourceMonitor
    {
        public static readonly DependencyProperty IsMenuBarVisibleProperty = DependencyProperty.Register(
                    "IsMenuBarVisible",
                    typeof(bool),
                    typeof(QuickAccessToolBarMonitor),
                    new PropertyMetadata(
                                new PropertyChangedCallback(QuickAccessToolBar_PropertyChanged)));

        public static readonly DependencyProperty DefaultCommandsProperty = DependencyProperty.Register(
                    "DefaultCommands",
                    typeof(QuickAccessStandardCommands),
                    typeof(QuickAccessToolBarMonitor),
                    new PropertyMetadata(
                                new PropertyChangedCallback(QuickAccessToolBar_PropertyChanged)));

        /// <summary>
        /// Registered without a callback, so replacing this collection is not reported; only
        /// changes inside it are, through CustomizeVisibilityItems_CollectionChanged.
        /// StandardCommands likewise reports nothing.
        /// </summary>
        public static readonly DependencyProperty CustomizeVisibilityItemsProperty = DependencyProperty.Register(
                    "CustomizeVisibilityItems",
                    typeof(RibbonItemCollection),
                    typeof(QuickAccessToolBarMonitor));

        public static readonly DependencyProperty StandardCommandsProperty = DependencyProperty.Register(
                    "StandardCommands",
                    typeof(IEnumerable<RibbonItem>),
                    typeof(QuickAccessToolBarMonitor));
        private ValidatingRibbonItemCollection mCustomizeVisibilityItems;
        public RibbonItemCollection CustomizeVisibilityItems
        {
            get
            {
                // Each read refreshes the field from the bound value. The direct cast throws if
                // the value is a RibbonItemCollection that is not a
                // ValidatingRibbonItemCollection, and passes null through unchanged.
                mCustomizeVisibilityItems = (ValidatingRibbonItemCollection)GetValue(CustomizeVisibilityItemsProperty);
                return mCustomizeVisibilityItems;
            }
        }

        public void CustomizeVisibilityItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Events with a null sender or null arguments are ignored and mark nothing.
            if (null == e || null == sender)
            {
                return;
            }

            ElementBindings.Modify(RibbonControlManager.Options.ToolBarSource);
        }

        public static void QuickAccessToolBar_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ElementBindings.Modify(RibbonControlManager.Options.ToolBarSource);
        }
    }
}
