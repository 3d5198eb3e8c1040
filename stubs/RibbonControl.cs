// Stand-in for the CAD host's ribbon framework (the host is not rebuilt):
// the ribbon, its tabs, panels and panel sources.
namespace EvnoTec.Windows
{
    public class RibbonControl : ObservableObject
    {
        public RibbonTabCollection Tabs { get; } = new RibbonTabCollection();
        public RibbonTab ActiveTab { get => Get<RibbonTab>(); set => Set(value); }
        public bool IsPanelEnabled { get => Get<bool>(); set => Set(value); }
        public bool IsTabSwitchingEnabled { get => Get<bool>(); set => Set(value); }
        public RibbonItemSize? ItemSize { get => Get<RibbonItemSize?>(); set => Set(value); }
    }

    public class RibbonTab : ObservableObject
    {
        public RibbonPanelCollection Panels { get; } = new RibbonPanelCollection();
        public string Description { get => Get<string>(); set => Set(value); }
        public string Id { get => Get<string>(); set => Set(value); }
        public bool IsActive { get => Get<bool>(); set => Set(value); }
        public bool IsContextualTab { get => Get<bool>(); set => Set(value); }
        public bool IsEnabled { get => Get<bool>(); set => Set(value); }
        public bool IsMergedContextualTab { get => Get<bool>(); set => Set(value); }
        public bool IsPanelEnabled { get => Get<bool>(); set => Set(value); }
        public bool IsVisible { get => Get<bool>(); set => Set(value); }
        public string KeyTip { get => Get<string>(); set => Set(value); }
        public string Name { get => Get<string>(); set => Set(value); }
        public object Tag { get => Get<object>(); set => Set(value); }
        public string Title { get => Get<string>(); set => Set(value); }
    }

    public class RibbonPanel : ObservableObject
    {
        public RibbonPanelSource Source { get => Get<RibbonPanelSource>(); set => Set(value); }
        public bool IsEnabled { get => Get<bool>(); set => Set(value); }
        public bool IsVisible { get => Get<bool>(); set => Set(value); }
    }

    public class RibbonPanelSource : ObservableObject
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
        public string Description { get => Get<string>(); set => Set(value); }
        public RibbonCommandItem DialogLauncher { get => Get<RibbonCommandItem>(); set => Set(value); }
        public string Id { get => Get<string>(); set => Set(value); }
        public string Title { get => Get<string>(); set => Set(value); }
        public string KeyTip { get => Get<string>(); set => Set(value); }
        public string Name { get => Get<string>(); set => Set(value); }
        public string Tag { get => Get<string>(); set => Set(value); }
    }

    public class RibbonSubPanelSource : ObservableObject
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
        public string Description { get => Get<string>(); set => Set(value); }
        public string Id { get => Get<string>(); set => Set(value); }
        public string Name { get => Get<string>(); set => Set(value); }
        public object Tag { get => Get<object>(); set => Set(value); }
    }
}
