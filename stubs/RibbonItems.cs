// Stand-in for the CAD host's ribbon framework (the host is not rebuilt):
// the items that a panel source holds.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Media;

namespace EvnoTec.Windows
{
    public class RibbonItem : ObservableObject
    {
        public string Description { get => Get<string>(); set => Set(value); }
        public string Text { get => Get<string>(); set => Set(value); }
        public string Id { get => Get<string>(); set => Set(value); }
        public bool IsEnabled { get => Get<bool>(); set => Set(value); }
        public string GroupName { get => Get<string>(); set => Set(value); }
        public bool IsToolTipEnabled { get => Get<bool>(); set => Set(value); }
        public bool IsVisible { get => Get<bool>(); set => Set(value); }
        public bool ShowImage { get => Get<bool>(); set => Set(value); }
        public bool ShowText { get => Get<bool>(); set => Set(value); }
        public ImageSource LargeImage { get => Get<ImageSource>(); set => Set(value); }
        public ImageSource Image { get => Get<ImageSource>(); set => Set(value); }
        public RibbonItemSize Size { get => Get<RibbonItemSize>(); set => Set(value); }
        public object Tag { get => Get<object>(); set => Set(value); }
        public string Name { get => Get<string>(); set => Set(value); }
        public string KeyTip { get => Get<string>(); set => Set(value); }
    }

    public class RibbonCommandItem : RibbonItem
    {
        public ZwRibbonBase.ICommand CommandHandler { get => Get<ZwRibbonBase.ICommand>(); set => Set(value); }
        public object CommandParameter { get => Get<object>(); set => Set(value); }
        public bool IsActive { get => Get<bool>(); set => Set(value); }
        public bool IsChecked { get => Get<bool>(); set => Set(value); }
        public bool IsCheckable { get => Get<bool>(); set => Set(value); }
    }

    public class RibbonButton : RibbonCommandItem
    {
        public Orientation Orientation { get => Get<Orientation>(); set => Set(value); }
    }

    public class RibbonToggleButton : RibbonButton
    {
        public bool? CheckState { get => Get<bool?>(); set => Set(value); }
    }

    public class RibbonListButton : RibbonButton
    {
        public enum RibbonListButtonSynchronizeOption
        {
        }

        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
        public bool AllowOrientation { get => Get<bool>(); set => Set(value); }
        public bool IsSplit { get => Get<bool>(); set => Set(value); }
        public bool IsGrouping { get => Get<bool>(); set => Set(value); }
        public bool IsSynchronizedWithCurrentItem { get => Get<bool>(); set => Set(value); }
        public RibbonItem Current { get => Get<RibbonItem>(); set => Set(value); }
        public RibbonListButtonSynchronizeOption SynchronizeOption { get => Get<RibbonListButtonSynchronizeOption>(); set => Set(value); }
    }

    public class RibbonSplitButton : RibbonListButton
    {
        public RibbonImageSize ListImageSize { get => Get<RibbonImageSize>(); set => Set(value); }
        public RibbonSplitButtonListStyle ListStyle { get => Get<RibbonSplitButtonListStyle>(); set => Set(value); }
    }

    public class RibbonCombo : RibbonItem
    {
        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();
        public RibbonCommandItemCollection MenuItems { get; } = new RibbonCommandItemCollection();
        public object Current { get => Get<object>(); set => Set(value); }
        public double MaxDropDownHeight { get => Get<double>(); set => Set(value); }
        public double DropDownWidth { get => Get<double>(); set => Set(value); }
        public bool IsGrouping { get => Get<bool>(); set => Set(value); }
        public bool IsEditable { get => Get<bool>(); set => Set(value); }
        public string EditableText { get => Get<string>(); set => Set(value); }
    }

    public class RibbonRowPanel : RibbonItem
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
        public RibbonSubPanelSource Source { get => Get<RibbonSubPanelSource>(); set => Set(value); }
    }

    public class RibbonSeparator : RibbonItem
    {
        public RibbonSeparatorStyle SeparatorStyle { get => Get<RibbonSeparatorStyle>(); set => Set(value); }
    }
}
