/*
 * Value types that name four control kinds, hold a property's name and value, and hold a control's
 * name, title and author as strings.
 */
using System.Windows.Forms;

namespace WndFormPersistenz
{
    public enum ControlObjectsTyp
    {
        textBox, CheckBox, listBox, RadioButton
    }

    public struct Property
    {
        public string PropertyName;
        public string PropertyValue;

    }
    public struct ControlTextValues
    {
        public string ControlName;
        public string Title;
        public string Author;
    }
}
