// Stand-in for the CAD host's ribbon framework (the host is not rebuilt):
// the observable collections of the ribbon model.
using System.Collections.ObjectModel;

namespace EvnoTec.Windows
{
    public class RibbonItemCollection : ObservableCollection<RibbonItem>
    {
    }

    public class ValidatingRibbonItemCollection : RibbonItemCollection
    {
    }

    public class RibbonCommandItemCollection : ObservableCollection<RibbonCommandItem>
    {
    }

    public class RibbonTabCollection : ObservableCollection<RibbonTab>
    {
    }

    public class RibbonPanelCollection : ObservableCollection<RibbonPanel>
    {
    }
}
