// Stand-in for FarPoint Spread's cell types (FarPoint.Win.Spread.CellType): how a column's cells are shown and
// edited by the FpSpread stand-in. Only the members the LANDANEX forms use.
namespace FarPoint.Win.Spread.CellType
{
    public interface ICellType { }

    /// <summary>Text; a password character masks what is shown.</summary>
    public class TextCellType : ICellType
    {
        public bool ReadOnly { get; set; }
        public char PasswordChar { get; set; }
    }

    /// <summary>A number, shown rounded to DecimalPlaces.</summary>
    public class NumberCellType : ICellType
    {
        public int DecimalPlaces { get; set; }
        public string DecimalSeparator { get; set; }
        public bool FixedPoint { get; set; }
        public double MaximumValue { get; set; }
        public double MinimumValue { get; set; }
        public bool ReadOnly { get; set; }
        public float SpinDecimalIncrement { get; set; }
    }

    /// <summary>A tick box; the cell's value is a bool.</summary>
    public class CheckBoxCellType : ICellType { }
}
