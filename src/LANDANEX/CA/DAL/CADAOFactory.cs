/*
 * Hands out the data access objects used by the CA layer, choosing an implementation from a
 * private static database type code. The code is set to 0 by both the field initializer and the
 * static constructor, and nothing in this class assigns any other value, so every getter currently
 * builds a new Oracle-side object on each call. A code of 1, or any other value, makes every
 * getter return null, so callers would need to check for null before use.
 */
using LANDANEX.CA.DAL.UserClass;
using LANDANEX.CA.DAL.User;
using LANDANEX.CA.DAL.FunctionRight;
using LANDANEX.CA.DAL.DataRight;
using LANDANEX.CA.DAL.AppType;
using LANDANEX.CA.DAL.Rule;
using LANDANEX.CA.DAL.SuperDepContrast;

namespace LANDANEX.CA.DAL
{
    /// <summary>
    /// CA数据访问层的工厂类
    /// </summary>
    internal class CADAOFactory
    {
        /// <summary>
        /// Implementation selector: 0 gives the Oracle DAOs; 1 and every other value make each
        /// getter return null.
        /// </summary>
        private static int mDBType = 0;
        /// <summary>
        /// Runs once, before the class is first used, and sets the selector to 0 again, matching
        /// the field initializer.
        /// </summary>
        static CADAOFactory()
        {
            mDBType = 0;
        }

        /// <summary>
        /// Each call returns a fresh instance, so callers do not share DAO state through this
        /// factory.
        /// </summary>
        internal static IDAL.AppType.IAppTypeDAO GetAppTypeDAO()
        {
            {
                if (mDBType == 0)
                {
                    return new OraAppTypeDAO();
                }
                else if (mDBType == 1)
                {
                    return null;
                }
            }

            // Reached only for codes other than 0 and 1.
            return null;
        }

        internal static IDAL.UserClass.IUserClassDAO GetUserClassDAO()
        {
            {
                if (mDBType == 0)
                {
                    return new OraUserClassDAO();
                }
                else if (mDBType == 1)
                {
                    return null;
                }
            }

            return null;
        }

        internal static IDAL.User.IUserDAO GetUserDAO()
        {
            {
                if (mDBType == 0)
                {
                    return new OraUserDAO();
                }
                else if (mDBType == 1)
                {
                    return null;
                }
            }

            return null;
        }

        internal static IDAL.FunctionRight.IFunctionRightDAO GetFunctionRightDAO()
        {
            {
                if (mDBType == 0)
                {
                    return new OraFunctionRightDAO();
                }
                else if (mDBType == 1)
                {
                    return null;
                }
            }

            return null;
        }

        internal static IDAL.DataRight.IDataRightDAO GetDataRightDAO()
        {
            {
                if (mDBType == 0)
                {
                    return new OraDataRightDAO();
                }
                else if (mDBType == 1)
                {
                    return null;
                }
            }

            return null;
        }
        /// <summary>
        /// Same selection rule as the other getters; with code 0 the result is a new RuleManageDAO.
        /// </summary>
        internal static IDAL.Rule.IRuleManageDAO GetRuleManageDAO()
        {
            {
                if (mDBType == 0)
                {
                    return new RuleManageDAO();
                }
                else if (mDBType == 1)
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Same rule without the extra inner block: code 0 gives a new SuperDepContrastDAO,
        /// anything else null.
        /// </summary>
        internal static IDAL.SuperDepContrast.ISuperDepContrastDAO GetSuperDepContrastDAO()
        {
            if (mDBType == 0)
            {
                return new SuperDepContrastDAO();
            }
            else if (mDBType == 1)
            {
                return null;
            }
            return null;
        }
    }
}
