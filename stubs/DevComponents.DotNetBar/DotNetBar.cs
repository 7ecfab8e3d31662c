// Stand-in for DevComponents.DotNetBar, the commercial control library that Form4 declares and
// that no package registry serves. Each type is a plain subclass of the matching Windows Forms
// control, with no members of its own; ComboItem is a plain class.
namespace DevComponents.DotNetBar
{
    public class LabelX : System.Windows.Forms.Label { }
    public class ButtonX : System.Windows.Forms.Button { }
    public class PanelEx : System.Windows.Forms.Panel { }
    public class TabControl : System.Windows.Forms.TabControl { }
    public class TabControlPanel : System.Windows.Forms.Panel { }
    public class TabItem : System.Windows.Forms.TabPage { }
}

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : System.Windows.Forms.CheckBox { }
    public class TextBoxX : System.Windows.Forms.TextBox { }
    public class ComboBoxEx : System.Windows.Forms.ComboBox { }
    public class GroupPanel : System.Windows.Forms.GroupBox { }
}

namespace DevComponents.Editors
{
    public class ComboItem { }
}
