/*
 * Returns a fresh CAServiceBO behind the ICAService interface on every call, so callers never
 * share an instance.
 */
using LANDANEX.CA.BLL;

namespace LANDANEX.CA
{
    public class CAServiceFactory
    {
        /// <summary>
        /// 获取CAService
        /// </summary>
        /// <returns></returns>
        public static ICAService GetCAService()
        {
            return new CAServiceBO();
        }

    }
}
