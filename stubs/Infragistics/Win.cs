// Stand-in for Infragistics.Win (the shared types of the Infragistics WinForms controls):
// only the members the LANDANEX forms use, applied to WinForms' own controls.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum TextPlacement { BelowImage, Bottom, Right, RightOfImage }
    public enum GradientStyle { None, Vertical }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum UIElementBorderStyle { Default, None, InsetSoft, Rounded1, Solid }
    public enum DefaultableBoolean { Default, True, False }
    public enum DropDownStyle { Default, DropDown, DropDownList }

    /// <summary>Colours, alignment and image of an element; Image is an Image, an image list index or key.</summary>
    public class Appearance
    {
        public object Image { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }

        internal ContentAlignment Alignment
        {
            get
            {
                int col = TextHAlign == HAlign.Center ? 1 : TextHAlign == HAlign.Right ? 2 : 0;
                int row = TextVAlign == VAlign.Middle ? 1 : TextVAlign == VAlign.Bottom ? 2 : 0;
                return (ContentAlignment)(1 << (row * 4 + col));
            }
        }
    }

    /// <summary>An entry of a combo editor: a value shown by its text.</summary>
    public class ValueListItem
    {
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public override string ToString() { return DisplayText; }
    }

    /// <summary>The items of an UltraComboEditor, kept in its combo box.</summary>
    public class ValueListItemsCollection
    {
        private readonly ComboBox.ObjectCollection items;
        internal ValueListItemsCollection(ComboBox.ObjectCollection items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return (ValueListItem)items[index]; } }
        public void Add(ValueListItem item) { items.Add(item); }
        public void Clear() { items.Clear(); }
    }
}
