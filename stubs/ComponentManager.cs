// Stand-in for the CAD host's ribbon framework (the host is not rebuilt):
// the host sets the ribbon and the quick access tool bar here.
using EvnoTec.Windows.ToolBars;

namespace EvnoTec.Windows
{
    public static class ComponentManager
    {
        public static RibbonControl Ribbon { get; set; }
        public static QuickAccessToolBarSource QuickAccessToolBar { get; set; }
    }
}
