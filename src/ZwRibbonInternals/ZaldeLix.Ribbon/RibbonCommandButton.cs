/*
 * A toggle button that also holds two strings, Macro and MenuMacroId. Each setter writes its field
 * and then calls OnPropertyChanged with the property's name, even if the value is unchanged.
 */
using EvnoTec.Windows;

namespace EvnoTec.ZaldeLix.Ribbon
{
    public class RibbonCommandButton : RibbonToggleButton
    {
        private string mMacro;
        private string mMenuMacroId;
        public string Macro
        {
            get { return mMacro; }
            set { mMacro = value; OnPropertyChanged("Macro"); }
        }
        public string MenuMacroId
        {
            get { return mMenuMacroId; }
            set { mMenuMacroId = value; OnPropertyChanged("MenuMacroId"); }
        }
    }
}
