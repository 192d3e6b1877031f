// Stand-in for DDTek.Oracle (the DataDirect Oracle provider): the parameter types the DAOs build.
// Raltetec.Tools.DAC.DBAccess binds them by position on MariaDB; the type only documents intent.
namespace DDTek.Oracle
{
    /// <summary>Column types, in every spelling the DAOs use.</summary>
    public enum OracleDbType
    {
        Number, Decimal, Int, Int32, Int64,
        VarChar, Varchar, VarChar2, Varchar2, NVarChar
    }

    /// <summary>A positional parameter: the name is not used for binding.</summary>
    public class OracleParameter
    {
        public OracleParameter(string name, OracleDbType type)
        {
            ParameterName = name;
            OracleDbType = type;
        }

        public OracleParameter(string name, OracleDbType type, int size) : this(name, type)
        {
            Size = size;
        }

        public string ParameterName { get; set; }
        public OracleDbType OracleDbType { get; set; }
        public int Size { get; set; }
        public byte Precision { get; set; }
        public byte Scale { get; set; }
        public object Value { get; set; }
    }
}
