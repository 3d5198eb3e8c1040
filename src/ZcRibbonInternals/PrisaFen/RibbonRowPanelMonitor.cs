/*
 * Tracks a row panel's Source and Items. Setting a new sub-panel source builds bindings for it and
 * applies them to the default document, unless RibbonControlManager.FromInternal is set.
 * Collection changes go through Items_CollectionChanged, which binds a newly added item and then
 * applies the bindings.
 */
using System;

using System.Windows;
using System.Collections.Specialized;
using EvnoTec.Windows;

using EvnoTec.Internal.Windows;

namespace PrisaFen
{
    public class RibbonRowPanelMonitor
        : RibbonItemMonitor
    {
        private RibbonItemCollection mItems = null;
        /// <summary>
        /// Each read fetches the dependency property again and overwrites mItems, so the field only
        /// holds the last value read.
        /// </summary>
        public RibbonItemCollection Items
        {
            get
            {
                mItems = (RibbonItemCollection)GetValue(ItemsProperty);
                return mItems;
            }
        }

        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register
            ("Source", typeof(RibbonSubPanelSource), typeof(RibbonRowPanelMonitor), new PropertyMetadata(SourceProperty_PropertyChanged) );

        public static void SourceProperty_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // While FromInternal is true, Source changes are ignored and no bindings are rebuilt
            // or applied.
            if (RibbonControlManager.FromInternal)
                return;
            {
                RibbonSubPanelSource source = e.NewValue as RibbonSubPanelSource;
                // A cleared Source, or a value of another type, returns early and leaves existing
                // bindings as they are.
                if (source == null)
                    return;
                ElementBindings.BuildSubPanelSourceBindings(source);
                ElementBindings.Modify(RibbonControlManager.Options.DefaultDocument);
            }
        }

        /// <summary>
        /// Registered without a change callback, so replacing the collection triggers no rebuild.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register
            ("Items", typeof(RibbonItemCollection), typeof(RibbonRowPanelMonitor));

        public void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender == null || e == null)
                return;
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only the first entry of NewItems is bound. When several items are added at once,
                // the others get no bindings here.
                RibbonItem item = e.NewItems[0] as RibbonItem;
                if (item == null)
                    return;
                ElementBindings.BuildRibbonElementBindings(item);
            }
            // This also runs for Remove, Replace, Move and Reset, but not when the first added
            // item is not a RibbonItem.
            ElementBindings.Modify(RibbonControlManager.Options.DefaultDocument);
        }
    }
}
