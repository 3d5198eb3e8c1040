/*
 * Monitors a panel source. Its description, dialog launcher, id, title, key tip, name and tag
 * report through the shared change callback, while its item collection is handled by
 * RibbonItems_CollectionChanged. That handler builds bindings for a newly added RibbonItem and
 * then calls ElementBindings.Modify with the pending root message. As a result, both additions and
 * other collection edits end in a Modify call, except when the added object is rejected.
 */
using System.Windows;
using System.Collections.Specialized;
using EvnoTec.Windows;
using EvnoTec.Internal.Windows;

namespace PrisaFen
{
    public class RibbonPanelSourceMonitor : BindingsMonitor
    {
        #region Dependency Properties

        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description",
            typeof(string), typeof(RibbonPanelSourceMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        /// <summary>
        /// DialogLauncher holds a RibbonCommandItem. Swapping it raises only the general callback,
        /// and this class builds no bindings for the new launcher.
        /// </summary>
        public static readonly DependencyProperty DialogLauncherProperty = DependencyProperty.Register("DialogLauncher",
            typeof(RibbonCommandItem), typeof(RibbonPanelSourceMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty IdProperty = DependencyProperty.Register("Id",
            typeof(string), typeof(RibbonPanelSourceMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        /// <summary>
        /// Items has no metadata, so replacing the collection raises nothing, and only edits inside
        /// it reach RibbonItems_CollectionChanged.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register("Items",
            typeof(RibbonItemCollection), typeof(RibbonPanelSourceMonitor));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title",
            typeof(string), typeof(RibbonPanelSourceMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty KeyTipProperty = DependencyProperty.Register("KeyTip",
            typeof(string), typeof(RibbonPanelSourceMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name",
            typeof(string), typeof(RibbonPanelSourceMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        /// <summary>
        /// Tag is typed string on this monitor, unlike the object-typed Tag on the item and tab
        /// monitors.
        /// </summary>
        public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag",
            typeof(string), typeof(RibbonPanelSourceMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));

        #endregion

        RibbonItemCollection mItems;

        public RibbonItemCollection Items
        {
            get
            {
                // Re-read from the dependency property on every access, and null until a
                // collection is supplied.
                mItems = (RibbonItemCollection)GetValue(ItemsProperty);

                return mItems;
            }
        }

        public void RibbonItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender == null || e == null)
                return;

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only NewItems[0] is cast. With Remove, Move, Replace or Reset the cast is
                // skipped and Modify is called directly.
                var item = e.NewItems[0] as RibbonItem;

                if (item == null)
                    return;

               ElementBindings.BuildRibbonElementBindings(item);
            }

            ElementBindings.Modify(RibbonControlManager.Options.PendingRootMessage);
        }
    }
}
