// Stand-in for Infragistics.Win.Misc (UltraLabel, UltraGroupBox) over WinForms' Label and GroupBox.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle { Default, Office2007 }

    public class UltraLabel : Label
    {
        private Appearance appearance = new Appearance();

        public Appearance Appearance
        {
            get { return appearance; }
            // Colour and alignment are copied only when the appearance is set; later changes to
            // its properties don't reach the label, unlike Infragistics.
            set
            {
                appearance = value;
                if (!value.BackColor.IsEmpty) BackColor = value.BackColor;
                TextAlign = value.Alignment;
            }
        }

        public UIElementBorderStyle BorderStyleInner
        {
            // Any style other than None reads back as InsetSoft, since the stub keeps only the
            // WinForms border it set.
            get { return BorderStyle == BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.InsetSoft; }
            set { BorderStyle = value == UIElementBorderStyle.None ? BorderStyle.None : BorderStyle.Fixed3D; }
        }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public bool SupportThemes { get; set; }
        public GroupBoxViewStyle ViewStyle { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
