/*
 * Monitors list-style ribbon items. The current value, drop-down sizing and grouping pass through
 * the shared change callback, and an ObservableCollection<object> of items is watched by
 * Items_CollectionChanged. Any object may sit in that collection, but only an added RibbonItem
 * gets bindings built before ElementBindings.Modify is called.
 */
using System;
using System.Windows;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using EvnoTec.Windows;
using EvnoTec.Internal.Windows;

namespace PrisaFen
{
    public class RibbonListMonitor : RibbonItemMonitor
    {
        #region Properties

        public static readonly DependencyProperty CurrentProperty = DependencyProperty.Register("Current",
            typeof(object), typeof(RibbonListMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        /// <summary>
        /// Double properties default to 0, so a source width of 0 raises no change callback when it
        /// is first bound.
        /// </summary>
        public static readonly DependencyProperty DropDownWidthProperty = DependencyProperty.Register("DropDownWidth",
            typeof(double), typeof(RibbonListMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty IsGroupingProperty = DependencyProperty.Register("IsGrouping",
            typeof(bool), typeof(RibbonListMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty MaxDropDownHeightProperty = DependencyProperty.Register("MaxDropDownHeight",
            typeof(double), typeof(RibbonListMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register("Items",
        typeof(ObservableCollection<object>), typeof(RibbonListMonitor));

        #endregion

        ObservableCollection<object> mItems;

        public ObservableCollection<object> Items
        {
            get
            {
                // The cast expects an ObservableCollection<object>, and the getter returns null
                // while no value is set.
                mItems = (ObservableCollection<object>)GetValue(ItemsProperty);

                return mItems;
            }
        }

        public void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender == null || e == null)
                return;

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // An added plain object such as a string fails this cast, and the method then
                // returns without calling Modify. Remove, Replace, Move and Reset skip this branch
                // and go straight to Modify.
                var ribbonObj = e.NewItems[0] as EvnoTec.Windows.RibbonItem;

                if (ribbonObj == null)
                    return;

                ElementBindings.BuildRibbonElementBindings(ribbonObj);
            }

            ElementBindings.Modify(RibbonControlManager.Options.PendingRootMessage);
        }
    }
}
