/*
 * Adds the split button's list image size and list style to the list-button monitor. Both report
 * changes through the shared callback, and all collection handling is inherited from the base
 * class.
 */
using System.Windows;
using EvnoTec.Windows;

namespace PrisaFen
{
    public class RibbonSplitButtonMonitor : RibbonListButtonMonitor
    {
        #region Properties

        public static readonly DependencyProperty ListImageSizeProperty = DependencyProperty.Register("ListImageSize",
            typeof(RibbonImageSize), typeof(RibbonSplitButtonMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));
        public static readonly DependencyProperty ListStyleProperty = DependencyProperty.Register("ListStyle",
            typeof(RibbonSplitButtonListStyle), typeof(RibbonSplitButtonMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));

        #endregion
    }
}
