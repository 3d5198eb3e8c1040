/*
 * Adds list-button state to the button monitor. The layout, split, grouping and synchronization
 * flags and the current RibbonItem all report through the shared change callback. Items is
 * registered without a callback, so changes inside it are handled by Items_CollectionChanged,
 * which creates bindings for a newly added RibbonItem and then calls ElementBindings.Modify with
 * the pending root message.
 */
using System.Windows;
using System.Collections.Specialized;
using EvnoTec.Windows;
using EvnoTec.Internal.Windows;

namespace PrisaFen
{
    public class RibbonListButtonMonitor : RibbonButtonMonitor
    {
        #region Properties

        public static readonly DependencyProperty AllowOrientationProperty = DependencyProperty.Register("AllowOrientation",
            typeof(bool), typeof(RibbonListButtonMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));     
        /// <summary>
        /// Registration names are scoped to the owner type, so this RibbonItem-typed Current can
        /// coexist with the object-typed Current on RibbonListMonitor.
        /// </summary>
        public static readonly DependencyProperty CurrentProperty = DependencyProperty.Register("Current",
            typeof(RibbonItem), typeof(RibbonListButtonMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));     
        public static readonly DependencyProperty IsSplitProperty = DependencyProperty.Register("IsSplit",
            typeof(bool), typeof(RibbonListButtonMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));            
        public static readonly DependencyProperty IsGroupingProperty = DependencyProperty.Register("IsGrouping",
            typeof(bool), typeof(RibbonListButtonMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));         
        /// <summary>
        /// Like the other bool flags, this defaults to false. WPF raises the callback only when the
        /// new value differs from the current one, so a source that starts at false triggers
        /// nothing when it is first bound.
        /// </summary>
        public static readonly DependencyProperty IsSynchronizedWithCurrentItemProperty = DependencyProperty.Register("IsSynchronizedWithCurrentItem",
            typeof(bool), typeof(RibbonListButtonMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));      
        public static readonly DependencyProperty SynchronizeOptionProperty = DependencyProperty.Register("SynchronizeOption",
            typeof(RibbonListButton.RibbonListButtonSynchronizeOption), typeof(RibbonListButtonMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register("Items",
            typeof(RibbonItemCollection), typeof(RibbonListButtonMonitor));

        #endregion

        RibbonItemCollection mItems;

        public RibbonItemCollection Items
        {
            get
            {
                // Reads the dependency value afresh on each get and returns null while nothing has
                // been set.
                mItems = (RibbonItemCollection)GetValue(ItemsProperty);

                return mItems;
            }
        }
        public void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender == null || e == null)
                return;

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only NewItems[0] is examined, and an added object that is not a RibbonItem
                // returns early and skips Modify.
                var ribbonObj = e.NewItems[0] as EvnoTec.Windows.RibbonItem;

                if (ribbonObj == null)
                    return;

                ElementBindings.BuildRibbonElementBindings(ribbonObj);
            }

            ElementBindings.Modify(RibbonControlManager.Options.PendingRootMessage);
        }
    }
}
