/*
 * Extends OraBaseDAO with helpers shared by the CA Oracle DAOs. The Get*Para methods build unnamed
 * Oracle parameters for SQL that uses positional ? markers, so a parameter's place in the list,
 * not its name, decides which marker it fills. When building a parameter fails, the helper records
 * the arguments into the exception through AddExceptionData and rethrows, so a caller sees the
 * offending values in Exception.Data.
 */
using System;


using DDTek.Oracle;
using LANDANEX.Framework.DAL;

namespace LANDANEX.CA.DAL
{
    internal class CAOraBaseDAO : OraBaseDAO
    {
        protected OracleParameter GetSNOPara(int value)
        {
            try
            {
                // Empty name because binding is by position; 22 is the size used for whole-number
                // keys.
                OracleParameter parm = new OracleParameter("", OracleDbType.Number, 22);
                parm.Value = value;
                return parm;
            } 
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "value", value);
                throw exp;
            }
        }

        protected OracleParameter GetVarcharPara(int size, string value)
        {
            try
            {
                OracleParameter parm = new OracleParameter("", OracleDbType.VarChar, size);
                parm.Value = value;
                return parm;
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "value", value);
                this.AddExceptionData(this, exp, "size", size);
                throw exp;
            }
        }

        protected OracleParameter GetNumberPara(int size, decimal value)
        {
            try
            {
                OracleParameter parm = new OracleParameter("", OracleDbType.Number, size);
                parm.Value = value;
                return parm;
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "value", value);
                this.AddExceptionData(this, exp, "size", size);
                throw exp;
            }
        }

        protected OracleParameter GetNumberPara(int size, byte scale, decimal value)
        {
            try
            {
                OracleParameter parm = new OracleParameter("", OracleDbType.Number, size);
                // Scale is the number of digits kept after the decimal point, separate from the
                // overall size.
                parm.Scale = scale;
                parm.Value = value;
                return parm;
            }
            catch (Exception exp)
            {
                this.AddExceptionData(this, exp, "value", value);
                this.AddExceptionData(this, exp, "size", size);
                this.AddExceptionData(this, exp, "scale", scale);
                throw exp;
            }
        }

        /// <summary>
        /// Adds debug context to the exception under a key such as "Dao.[Method].&lt;param&gt;",
        /// for example
        /// "LANDANEX.CA.DAL.UserClass.OraUserClassDAO.[DeleteUserClass].&lt;userCLSID&gt;".
        /// </summary>
        public void AddExceptionData(CAOraBaseDAO dao, Exception ex, string paraName, object ParaValue)
        {
            // for debug exception info.
            try
            {
                // A null DAO gives an empty type name rather than failing, so the key still forms.
                string daoName = ( dao == null ) ? "" : dao.GetType().FullName;
                // TargetSite is the method in which the exception was thrown, which can differ
                // from the DAO method that catches it; empty when unknown.
                string funcName = (ex == null || ex.TargetSite == null) ? "" : ex.TargetSite.Name;
                string keyFormat = "{0}.[{1}].<{2}>";
                string key = string.Format(keyFormat, daoName, funcName, paraName);
                // Exception.Data.Add throws on a key that already exists; the empty catch swallows
                // that, so the first value recorded under a key is kept and this method never adds
                // a second exception.
                ex.Data.Add(key, ParaValue);
            }
            catch
            { }
        }
    }
}
