using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace App.Dialogs {
    /// <summary>
    /// Asks for one line of text.
    /// </summary>
    internal static class InputBox {
        /// <summary>
        /// text is replaced only on OK. Cancel or closing the box leaves the caller's value
        /// unchanged.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string prompt, string title, ref string text) {
            // A form shown with ShowDialog is hidden on close, not disposed, so using releases it
            // here.
            using (Form form = new Form()) {
                Label label = new Label { Text = prompt, Location = new Point(8, 10), AutoSize = true };
                TextBox box = new TextBox { Text = text, Location = new Point(8, 32), Width = 300 };
                Button ok = new Button { Text = StringTable.Text3(), DialogResult = DialogResult.OK, Location = new Point(152, 66) };
                Button cancel = new Button { Text = StringTable.Text1(), DialogResult = DialogResult.Cancel, Location = new Point(233, 66) };
                form.Text = title;
                form.ClientSize = new Size(316, 100);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.Controls.AddRange(new Control[] { label, box, ok, cancel });
                // Enter clicks OK and Escape clicks Cancel.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                DialogResult result = form.ShowDialog(owner);
                // Read before the using block disposes the box.
                if (result == DialogResult.OK) text = box.Text;
                return result;
            }
        }
    }
}
