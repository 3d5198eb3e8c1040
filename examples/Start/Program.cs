/*
 * Builds a Home tab with one Draw panel, adds it to the ribbon while
 * RibbonControlManager.FromInternal is set, then makes three edits and prints the manager's static
 * Modified and ModifiedOptions after each one. Because the manager's state is static, every print
 * reads the same process-wide flags.
 */
using System;
using EvnoTec.Internal.Windows;
using EvnoTec.Windows;
using EvnoTec.Windows.ToolBars;
using EvnoTec.ZaldeLix.Ribbon;
using PrisaFen;

namespace Start
{
    // Does the host's part: starts the monitors, loads a ribbon, then changes it.
    class Program
    {
        static void Main()
        {
            // The ribbon must be assigned before the tab is added to its Tabs collection further
            // down, or that call would dereference null.
            ComponentManager.Ribbon = new RibbonControl();
            ComponentManager.QuickAccessToolBar = new QuickAccessToolBarSource();
            ElementBindings.BuildBindingRelationships();

            RibbonButton button = new RibbonButton { Text = "Line" };
            RibbonSplitButton split = new RibbonSplitButton { Text = "Circle" };
            split.Items.Add(new RibbonButton { Text = "Center, Radius" });
            split.Items.Add(new RibbonButton { Text = "2-Point" });

            // The panel source owns the items: Line, a custom item and the Circle split, in that
            // order; the panel shows them through Source.
            RibbonPanelSource source = new RibbonPanelSource { Title = "Draw", DialogLauncher = new DialogLauncher() };
            source.Items.Add(button);
            source.Items.Add(new RibbonCustomItem());
            source.Items.Add(split);

            RibbonTab tab = new RibbonTab { Title = "Home" };
            tab.Panels.Add(new RibbonPanel { Source = source });

            // FromInternal is true only around the initial tab addition and is reset at once, so
            // the later edits run with it false.
            RibbonControlManager.FromInternal = true;
            ComponentManager.Ribbon.Tabs.Add(tab);
            RibbonControlManager.FromInternal = false;
            Console.WriteLine("loaded: Modified={0}", RibbonControlManager.Modified);

            // Each edit is a different kind: a property on an existing item, a new item in a
            // collection, and a toolbar option.
            button.Text = "Polyline";
            Print("button text changed");

            source.Items.Add(new RibbonSeparator());
            Print("separator added");

            ComponentManager.QuickAccessToolBar.IsMenuBarVisible = true;
            Print("menu bar shown");
        }

        /// <summary>
        /// Only reads the flags and never clears them.
        /// </summary>
        static void Print(string change)
        {
            Console.WriteLine("{0}: Modified={1}, ModifiedOptions={2}",
                change, RibbonControlManager.Modified, RibbonControlManager.ModifiedOptions);
        }
    }
}
