/*
 * Extends the list monitor with combo-box state. Editability and the edit text report changes
 * through the shared callback. MenuItems has no callback and is watched through
 * MenuItems_CollectionChanged instead, which builds bindings for an added command item and then
 * calls ElementBindings.Modify.
 */
using System.Windows;
using System.Collections.Specialized;
using EvnoTec.Windows;
using EvnoTec.Internal.Windows;

namespace PrisaFen
{
    public class RibbonComboMonitor : RibbonListMonitor
    {
        #region Properties

        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register("IsEditable",
            typeof(bool), typeof(RibbonComboMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));            
        public static readonly DependencyProperty EditableTextProperty = DependencyProperty.Register("EditableText",
            typeof(string), typeof(RibbonComboMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));       
        /// <summary>
        /// MenuItems is registered without metadata, so replacing the whole collection raises no
        /// callback here, and only changes inside the collection reach the handler below.
        /// </summary>
        public static readonly DependencyProperty MenuItemsProperty = DependencyProperty.Register("MenuItems",
            typeof(RibbonCommandItemCollection), typeof(RibbonComboMonitor));

        #endregion

        RibbonCommandItemCollection mMenuItems;

        public RibbonCommandItemCollection MenuItems
        {
            get
            {
                // The getter re-reads the dependency value on every access, so the field only
                // mirrors the last read, and it stays null until a binding or SetValue supplies a
                // collection.
                mMenuItems = (RibbonCommandItemCollection)GetValue(MenuItemsProperty);

                return mMenuItems;
            }
        }

        public static void MenuItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender == null || e == null)
                return;

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only the first entry of NewItems is read, and an object that is not a
                // RibbonCommandItem ends the method before Modify runs.
                var ribbonObj = e.NewItems[0] as EvnoTec.Windows.RibbonCommandItem;

                if (ribbonObj == null)
                    return;

                ElementBindings.BuildRibbonElementBindings(ribbonObj);
            }

            // Remove, Move, Replace and Reset do no per-item work but still reach this call.
            ElementBindings.Modify(RibbonControlManager.Options.PendingRootMessage);
        }
    }
}
