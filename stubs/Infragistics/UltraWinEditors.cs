// Stand-in for Infragistics.Win.UltraWinEditors (UltraTextEditor, UltraComboEditor) over WinForms'
// TextBox and ComboBox.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        /// <summary>The edited value: the text.</summary>
        public object Value
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private readonly ValueListItemsCollection items;

        public UltraComboEditor()
        {
            items = new ValueListItemsCollection(base.Items);
        }

        public event EventHandler ValueChanged;

        public new ValueListItemsCollection Items { get { return items; } }

        public new ValueListItem SelectedItem { get { return (ValueListItem)base.SelectedItem; } }

        /// <summary>
        /// The border style is only stored and never changes how the combo is drawn, unlike
        /// Infragistics.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }

        public new DropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.DropDown; }
            set { base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
