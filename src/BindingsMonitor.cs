/*
 * Base for the monitor objects. Each monitor carries dependency properties that mirror properties
 * of a ribbon object through one-way bindings, and its static callbacks report changes through
 * ElementBindings.Modify.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using EvnoTec.Internal.Windows;

namespace PrisaFen
{
    public class BindingsMonitor : DependencyObject
    {
        public BindingExpressionBase SetBinding(DependencyProperty dependencyProperty, BindingBase binding)
        {
            return BindingOperations.SetBinding(this, dependencyProperty, binding);
        }

        public BindingExpressionBase SetBinding(
            INotifyPropertyChanged objSource,
            DependencyProperty dependencyProperty,
            string path)
        {
            // Any missing argument turns the call into a no-op that returns null, so callers need
            // not check the source first.
            if (null == objSource || string.IsNullOrEmpty(path) || null == dependencyProperty)
            {
                return null;
            }

            Binding modifiedBinding = new Binding();
            modifiedBinding.Source = objSource;
            // One-way, so the monitor only observes the source and never writes back to it.
            modifiedBinding.Mode = BindingMode.OneWay;
            modifiedBinding.Path = new PropertyPath(path);

            return SetBinding(dependencyProperty, modifiedBinding);
        }

        public void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// This is a property-changed callback, and it records the change under Modify's default
        /// RibbonRoot option.
        /// </summary>
        public static void RibbonElement_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ElementBindings.Modify();
        }

         public static void RibbonElement_ActivePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
         {
             // While FromInternalModified is set, this callback skips Modify entirely; otherwise
             // it acts like RibbonElement_PropertyChanged.
             if (RibbonControlManager.FromInternalModified)
            {
                return;
            }

             ElementBindings.Modify();
         }
    }
}
