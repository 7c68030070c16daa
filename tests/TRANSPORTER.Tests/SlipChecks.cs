using System.Reflection;
using System.Windows.Forms;

namespace TRANSPORTER.Tests
{
    /// <summary>
    /// What the GATEPASS and GATEPASSWOCHALLAN tests check beyond DataEntryKit: a key typed into a
    /// box, a mouse click on a control, and whether the screen's tooltip is showing.
    /// </summary>
    internal static class SlipChecks
    {
        /// <summary>Types a key into the control (its KeyPress handlers run); true when it is refused.</summary>
        public static bool KeyRefused(Control control, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
            return e.Handled;
        }

        /// <summary>Clicks the control with the mouse (its MouseClick handlers run).</summary>
        public static void MouseClick(Control control)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>Whether the screen's ToolTip (its field "tooltip") is showing a tip: Mono's tip window is visible.</summary>
        public static bool TipShown(Form screen)
        {
            ToolTip tip = Ui.GetField<ToolTip>(screen, "tooltip");
            Control window = Ui.GetField<Control>(tip, "tooltip_window");
            return window != null && window.Visible;
        }

        /// <summary>The text of a control of the screen by its designer name.</summary>
        public static string Text(Form screen, string name)
        {
            return Ui.GetField<Control>(screen, name).Text;
        }
    }
}
