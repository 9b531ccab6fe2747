using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NordeNo.Tests
{
    // The program's windows as a user drives them: handlers are called by name, and the modal
    // windows they open are answered by a timer.
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static FormMain Open(string port = null)
        {
            FormMain form = new FormMain();
            form.Show();
            Application.DoEvents();
            if (port != null)
            {
                ComboBox ports = Get<ComboBox>(form, "COMPortComboBox");
                ports.SelectedIndex = ports.Items.IndexOf(port);
            }
            return form;
        }

        public static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, Members).GetValue(owner);

        public static void Call(object owner, string handler, EventArgs e = null) =>
            owner.GetType().GetMethod(handler, Members).Invoke(owner, new object[] { null, e ?? EventArgs.Empty });

        public static DataGridView Grid(FormMain form, string name) => Get<DataGridView>(form, name);

        public static int[] Column(DataGridView grid, int column) =>
            grid.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToInt32(row.Cells[column].Value)).ToArray();

        // Runs act while each modal window it opens is answered: a message box is noted as
        // "caption: text" and closed with OK, a file dialog is given path, and any other window
        // is handed to other, which runs after the window has started.
        public static List<string> Answer(Action act, string path = null, Action<Form> other = null)
        {
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        seen.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", Members).GetValue(form));
                        form.DialogResult = DialogResult.OK;
                    }
                    else if (form.GetType().Name == "DialogForm")
                    {
                        form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                        form.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
                    else
                        form.BeginInvoke(other, form);
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            return seen;
        }
    }
}
