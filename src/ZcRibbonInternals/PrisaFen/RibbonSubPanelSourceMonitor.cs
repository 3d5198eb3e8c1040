/*
 * Mirrors a sub-panel source as dependency properties. Changes to Description, Id, Name and Tag go
 * to the shared BindingsMonitor change handler. Items has no callback, so collection edits only
 * reach Items_CollectionChanged, which binds an added item and then applies bindings to the
 * default document. Unlike the row-panel handler, this class checks no FromInternal flag.
 */
using System;

using System.Windows;
using System.Collections.Specialized;
using EvnoTec.Windows;

using EvnoTec.Internal.Windows;

namespace PrisaFen
{
    public class RibbonSubPanelSourceMonitor : BindingsMonitor
    {
        private RibbonItemCollection mItems = null;
        public RibbonItemCollection Items
        {
            get
            {
                // Reads the dependency property on every access and overwrites the cached field
                // with the result.
                mItems = (RibbonItemCollection)GetValue(ItemsProperty);
                return mItems;
            }
        }

        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register
            ("Description", typeof(string), typeof(RibbonSubPanelSourceMonitor), new PropertyMetadata(BindingsMonitor.RibbonElement_PropertyChanged) );

        public static readonly DependencyProperty IdProperty = DependencyProperty.Register
            ("Id", typeof(string), typeof(RibbonSubPanelSourceMonitor), new PropertyMetadata(BindingsMonitor.RibbonElement_PropertyChanged));

        /// <summary>
        /// Registered without metadata, so assigning a new collection runs no handler.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register
            ("Items", typeof(RibbonItemCollection), typeof(RibbonSubPanelSourceMonitor));

        public static readonly DependencyProperty NameProperty = DependencyProperty.Register
            ("Name", typeof(string), typeof(RibbonSubPanelSourceMonitor), new PropertyMetadata(BindingsMonitor.RibbonElement_PropertyChanged));

        /// <summary>
        /// Typed as object, so any value can be stored and each change goes to the shared handler.
        /// </summary>
        public static readonly DependencyProperty TagProperty = DependencyProperty.Register
            ("Tag", typeof(object), typeof(RibbonSubPanelSourceMonitor), new PropertyMetadata(BindingsMonitor.RibbonElement_PropertyChanged));

        public void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender == null || e == null)
                return;
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only NewItems[0] gets bindings. In a multi-item add, the remaining items are
                // skipped.
                RibbonItem item = e.NewItems[0] as RibbonItem;
                // An added entry that is not a RibbonItem returns before Modify, so nothing is
                // applied for that change.
                if (item == null)
                    return;
                ElementBindings.BuildRibbonElementBindings(item);
            }
            // Runs for every non-Add action as well, such as Remove or Reset, so the document is
            // updated after those changes.
            ElementBindings.Modify(RibbonControlManager.Options.DefaultDocument);
        }
    }
}
