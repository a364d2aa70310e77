using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WndFormPersistenz
{
    /// <summary>
    /// Saves and restores the named controls of a form (found in any nesting depth).
    /// File format, UTF-8 text, one line a control: Name=Value. The value of a text box is its text,
    /// of a check box or radio button True or False, of a list box its items separated by tabs.
    /// </summary>
    public class SaveWndFrom
    {
        private Form _form;
        private List<string> _controlNames;

        public SaveWndFrom(Form form, List<string> controlNames)
        {
            _form = form;
            _controlNames = controlNames;
        }

        public void SaveTo(string path)
        {
            List<string> lines = new List<string>();
            foreach (string name in _controlNames)
            {
                Control ctrl = _form.Controls.Find(name, true).FirstOrDefault();
                if (ctrl is ListBox)
                    lines.Add(name + "=" + string.Join("\t", ((ListBox)ctrl).Items.Cast<object>()));
                else if (ctrl is CheckBox)
                    lines.Add(name + "=" + ((CheckBox)ctrl).Checked);
                else if (ctrl is RadioButton)
                    lines.Add(name + "=" + ((RadioButton)ctrl).Checked);
                else if (ctrl is TextBox)
                    lines.Add(name + "=" + ctrl.Text);
            }
            File.WriteAllLines(path, lines);
        }

        public void ReadFromFile(string path)
        {
            if (!File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path))
            {
                int pos = line.IndexOf('=');
                if (pos < 0 || !_controlNames.Contains(line.Substring(0, pos)))
                    continue;
                Control ctrl = _form.Controls.Find(line.Substring(0, pos), true).FirstOrDefault();
                string value = line.Substring(pos + 1);
                if (ctrl is ListBox)
                {
                    ListBox listBox = (ListBox)ctrl;
                    listBox.Items.Clear();
                    if (value != "")
                        listBox.Items.AddRange(value.Split('\t'));
                }
                else if (ctrl is CheckBox)
                    ((CheckBox)ctrl).Checked = value == "True";
                else if (ctrl is RadioButton)
                    ((RadioButton)ctrl).Checked = value == "True";
                else if (ctrl is TextBox)
                    ctrl.Text = value;
            }
        }
    }
}
