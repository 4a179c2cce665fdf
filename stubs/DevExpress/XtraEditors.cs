// Stand-in for DevExpress XtraEditors (served by no registry): thin classes over plain
// Windows Forms with only the members the SyriTia Import module uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
    }
}

namespace DevExpress.LookAndFeel
{
    public class DefaultLookAndFeel : Component { }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Plus }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        internal ButtonPredefines Kind { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        internal event EventHandler Changed;

        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public void BeginInit() { }

        public void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        bool readOnly;

        /// <summary>
        /// In this stub, Changed is raised only by this setter and by EndInit, so changes to
        /// CharacterCasing or AppearanceReadOnly reach the editor only then; DevExpress applies
        /// repository property changes at once.
        /// </summary>
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public CharacterCasing CharacterCasing { get; set; }
        public bool AutoHeight { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        public object DataSource { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }

        // The DisplayMember of the DataSource item whose ValueMember is value, else value itself.
        internal object GetDisplayValue(object value)
        {
            foreach (object item in (IEnumerable)DataSource ?? new object[0])
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                if (Equals(props[ValueMember].GetValue(item), value))
                    return props[DisplayMember].GetValue(item);
            }
            return value;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class SimpleButton : Button
    {
        public SimpleButton() { TextImageRelation = TextImageRelation.ImageBeforeText; }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            Properties = properties;
            properties.Changed += delegate { ApplyProperties(); };
        }

        public RepositoryItemTextEdit Properties { get; }

        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }

        protected virtual void ApplyProperties()
        {
            ReadOnly = Properties.ReadOnly;
            CharacterCasing = Properties.CharacterCasing;
            AppearanceObject look = Properties.AppearanceReadOnly;
            if (ReadOnly && look.Options.UseBackColor) BackColor = look.BackColor;
            if (ReadOnly && look.Options.UseForeColor) ForeColor = look.ForeColor;
        }
    }

    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() : base(new RepositoryItemButtonEdit()) { }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ReadOnly |= Properties.TextEditStyle == TextEditStyles.DisableTextEditor;
            // In this stub, buttons are built once, on the first apply while the editor has no
            // child controls, and a click raises the editor's Click. DevExpress ButtonEdit raises
            // ButtonClick instead and refreshes its buttons when the collection changes.
            if (Controls.Count == 0)
                foreach (EditorButton button in Properties.Buttons)
                {
                    Button editorButton = new Button { Text = button.Kind == ButtonPredefines.Plus ? "+" : "", Dock = DockStyle.Right, Width = 20, Padding = Padding.Empty, Font = new Font(FontFamily.GenericSansSerif, 6f) };
                    editorButton.Click += (sender, e) => OnClick(e);
                    Controls.Add(editorButton);
                }
        }
    }
}
