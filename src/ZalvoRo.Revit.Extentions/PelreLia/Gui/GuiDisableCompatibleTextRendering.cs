/*
 * Walks a Windows Forms control tree depth-first and turns off compatible text rendering on
 * buttons, labels, group boxes, checked list boxes and property grids. The two public entry points
 * differ only in the root type they accept.
 */
using System.Windows.Forms;

namespace PelreLia.Gui
{
    public class GuiDisableCompatibleTextRendering
    {
        public static void Run(Form form)
        {
            RunRecursive(form);
        }

        public static void Run(UserControl userControl)
        {
            RunRecursive(userControl);
        }

        static void RunRecursive(Control ctrl)
        {
            // Only the first matching branch applies. Any other control is left unchanged, but its
            // children are still visited.
            if (ctrl is ButtonBase)
            {
                (ctrl as ButtonBase).UseCompatibleTextRendering = false;
            }
            else if (ctrl is Label)
            {
                (ctrl as Label).UseCompatibleTextRendering = false;
            }
            else if (ctrl is GroupBox)
            {
                (ctrl as GroupBox).UseCompatibleTextRendering = false;
            }
            else if (ctrl is CheckedListBox)
            {
                (ctrl as CheckedListBox).UseCompatibleTextRendering = false;
            }
            else if (ctrl is PropertyGrid)
            {
                (ctrl as PropertyGrid).UseCompatibleTextRendering = false;
            }

            // Recursion reaches nested containers of any depth. Controls added after the call keep
            // their own setting.
            foreach (Control c in ctrl.Controls)
            {
                RunRecursive(c);
            }
        }
    }
}
