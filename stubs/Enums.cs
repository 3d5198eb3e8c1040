// Stand-in for the CAD host's ribbon framework (the host is not rebuilt):
// its enums, with only the members that the library names.
namespace EvnoTec.Windows
{
    public enum RibbonItemSize
    {
    }

    public enum RibbonImageSize
    {
    }

    public enum RibbonSplitButtonListStyle
    {
    }

    public enum RibbonSeparatorStyle
    {
    }

    public enum GalleryDisplayMode
    {
        Foreground
    }
}

namespace EvnoTec.Windows.ToolBars
{
    public enum QuickAccessStandardCommands
    {
    }
}
