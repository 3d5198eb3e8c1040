/*
 * Holds the dependency properties common to every monitored ribbon item: text, description,
 * identity, images, visibility, enablement, tooltips, key tips, size and a tag. Each one is
 * registered with the same RibbonElement_PropertyChanged callback, so a change to any bound value
 * funnels through one shared place. The command, list, combo and button monitors derive from this
 * class and add their own properties the same way. It registers no collection property and has no
 * handler of its own.
 */
using System.Windows;
using System.Windows.Media;
using EvnoTec.Windows;
using EvnoTec.Internal.Windows;

namespace PrisaFen
{
    public class RibbonItemMonitor : BindingsMonitor
    {
        #region Properties

        /// <summary>
        /// Registration names are scoped to the owner type, so names such as Description, Id, Name
        /// and Tag can also be registered by the panel-source and tab monitors without clashing.
        /// </summary>
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description",
            typeof(string), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));   
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text",
            typeof(string), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));   
        public static readonly DependencyProperty GroupNameProperty = DependencyProperty.Register("GroupName",
            typeof(string), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));       
        public static readonly DependencyProperty IdProperty = DependencyProperty.Register("Id",
            typeof(string), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));              
        /// <summary>
        /// Reference-typed properties such as Image, Text and Description default to null, and
        /// assigning null to one that was never set raises no callback.
        /// </summary>
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register("Image",
            typeof(ImageSource), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));        
        /// <summary>
        /// Bool flags default to false, not true. A source item that starts enabled and visible
        /// produces callbacks for IsEnabled and IsVisible when first bound, while one that starts
        /// disabled and hidden produces none.
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled",
            typeof(bool), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));             
        public static readonly DependencyProperty IsToolTipEnabledProperty = DependencyProperty.Register("IsToolTipEnabled",
            typeof(bool), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));             
        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register("IsVisible",
            typeof(bool), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));            
        public static readonly DependencyProperty KeyTipProperty = DependencyProperty.Register("KeyTip",
            typeof(string), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));          
        public static readonly DependencyProperty LargeImageProperty = DependencyProperty.Register("LargeImage",
            typeof(ImageSource), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));      
        public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name",
            typeof(string), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));            
        public static readonly DependencyProperty ShowImageProperty = DependencyProperty.Register("ShowImage",
            typeof(bool), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));           
        public static readonly DependencyProperty ShowTextProperty = DependencyProperty.Register("ShowText",
            typeof(bool), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));            
        public static readonly DependencyProperty SizeProperty = DependencyProperty.Register("Size",
            typeof(RibbonItemSize), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));          
        /// <summary>
        /// Tag accepts any object, and the callback fires whenever the property system finds the
        /// new value unequal to the old one.
        /// </summary>
        public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag",
            typeof(object), typeof(RibbonItemMonitor), new PropertyMetadata(new PropertyChangedCallback(RibbonElement_PropertyChanged)));

        #endregion
    }
}
