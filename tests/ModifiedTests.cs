/*
 * Tests how RibbonControlManager records changes. Each test calls ElementBindings.Modify or one
 * monitor's change handler directly, then checks the static Modified flag and which
 * ModifiedOptions bits were set. The constructor clears both suppression flags and the recorded
 * state before every test, because xUnit creates a new instance for each test while this state is
 * static. AssertModified checks and then clears, so one test can check several handlers in turn.
 */
using System.Collections.Specialized;
using System.Windows;
using EvnoTec.Internal.Windows;
using EvnoTec.Windows;
using PrisaFen;
using Xunit;

// The tests share RibbonControlManager's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ModifiedTests
{
    /// <summary>
    /// A single removal event, naming a new item at index 0, is reused for every collection-changed
    /// handler below. The sender passed with it is always a new empty collection, which does not
    /// hold that item.
    /// </summary>
    static readonly NotifyCollectionChangedEventArgs Removed =
        new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, new RibbonItem(), 0);

    public ModifiedTests()
    {
        RibbonControlManager.FromInternal = false;
        RibbonControlManager.FromInternalModified = false;
        Reset();
    }

    static void Reset()
    {
        RibbonControlManager.Modified = false;
        RibbonControlManager.ModifiedOptions = 0;
    }

    /// <summary>
    /// Clearing after the check means each later assertion in the same test sees only the options
    /// flagged since then.
    /// </summary>
    static void AssertModified(RibbonControlManager.Options expected)
    {
        Assert.True(RibbonControlManager.Modified);
        Assert.Equal(expected, RibbonControlManager.ModifiedOptions);
        Reset();
    }

    [Fact]
    public void ModifyFlagsRibbonRootByDefaultAndAccumulatesOptions()
    {
        // Modify with no argument flags RibbonRoot. The expected value is the OR of both calls, so
        // options accumulate rather than replace each other.
        ElementBindings.Modify();
        ElementBindings.Modify(RibbonControlManager.Options.ToolBarSource);

        AssertModified(RibbonControlManager.Options.RibbonRoot | RibbonControlManager.Options.ToolBarSource);
    }

    [Fact]
    public void ModifyFlagsNothingWhileFromInternal()
    {
        RibbonControlManager.FromInternal = true;

        ElementBindings.Modify(RibbonControlManager.Options.DefaultDocument);

        Assert.False(RibbonControlManager.Modified);
        // Casting 0 to Options means no option bit is set.
        Assert.Equal((RibbonControlManager.Options)0, RibbonControlManager.ModifiedOptions);
    }

    [Fact]
    public void ActivePropertyChangeIsIgnoredWhileFromInternalModified()
    {
        var tabMonitor = new RibbonTabMonitor();
        var args = new DependencyPropertyChangedEventArgs(RibbonTabMonitor.IsActiveProperty, false, true);

        // With FromInternalModified set, this handler records nothing. Clearing the flag lets the
        // same event flag RibbonRoot.
        RibbonControlManager.FromInternalModified = true;
        BindingsMonitor.RibbonElement_ActivePropertyChanged(tabMonitor, args);
        Assert.False(RibbonControlManager.Modified);

        RibbonControlManager.FromInternalModified = false;
        BindingsMonitor.RibbonElement_ActivePropertyChanged(tabMonitor, args);
        AssertModified(RibbonControlManager.Options.RibbonRoot);
    }

    [Fact]
    public void ToolBarChangesFlagToolBarSource()
    {
        var toolBarMonitor = new QuickAccessToolBarMonitor();
        var args = new DependencyPropertyChangedEventArgs(QuickAccessToolBarMonitor.IsMenuBarVisibleProperty, false, true);

        QuickAccessToolBarMonitor.QuickAccessToolBar_PropertyChanged(toolBarMonitor, args);
        AssertModified(RibbonControlManager.Options.ToolBarSource);

        // This handler is given the QuickAccessToolBarMonitor as sender, with the same args, and
        // still flags ToolBarSource.
        ToolBarSourceMonitor.ToolBarSource_PropertyChanged(toolBarMonitor, args);
        AssertModified(RibbonControlManager.Options.ToolBarSource);

        toolBarMonitor.CustomizeVisibilityItems_CollectionChanged(new ValidatingRibbonItemCollection(), Removed);
        AssertModified(RibbonControlManager.Options.ToolBarSource);
    }

    [Fact]
    public void CollectionChangesFlagPendingRootMessage()
    {
        // Removals from a tab's panel collection and from a panel source's item collection both
        // flag PendingRootMessage, not RibbonRoot.
        new RibbonTabMonitor().RibbonPanels_CollectionChanged(new RibbonPanelCollection(), Removed);
        AssertModified(RibbonControlManager.Options.PendingRootMessage);

        new RibbonPanelSourceMonitor().RibbonItems_CollectionChanged(new RibbonItemCollection(), Removed);
        AssertModified(RibbonControlManager.Options.PendingRootMessage);
    }

    [Fact]
    public void SubPanelSourceItemChangesFlagDefaultDocument()
    {
        // Item changes in a sub-panel source flag DefaultDocument instead.
        new RibbonSubPanelSourceMonitor().Items_CollectionChanged(new RibbonItemCollection(), Removed);

        AssertModified(RibbonControlManager.Options.DefaultDocument);
    }
}
