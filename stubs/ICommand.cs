// Stand-in for the CAD host's ribbon framework (the host is not rebuilt):
// the command handler type of its command items.
namespace ZwRibbonBase
{
    public interface ICommand : System.Windows.Input.ICommand
    {
    }
}
