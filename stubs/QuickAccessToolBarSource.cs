// Stand-in for the CAD host's ribbon framework (the host is not rebuilt):
// the source of the quick access tool bar.
using System.Collections.Generic;

namespace EvnoTec.Windows.ToolBars
{
    public class QuickAccessToolBarSource : ObservableObject
    {
        public ValidatingRibbonItemCollection CustomizeVisibilityItems { get; } = new ValidatingRibbonItemCollection();
        public IEnumerable<RibbonItem> StandardCommands { get; } = new RibbonItemCollection();
        public QuickAccessStandardCommands DefaultCommands { get => Get<QuickAccessStandardCommands>(); set => Set(value); }
        public bool IsMenuBarVisible { get => Get<bool>(); set => Set(value); }
        public bool IsEnabled { get => Get<bool>(); set => Set(value); }
        public bool IsVisible { get => Get<bool>(); set => Set(value); }
    }
}
