/*
 * Two graph kinds, normal and reference, with fixed values 0 and 1.
 */
namespace ca
{
    public enum eGraphType
    {
        egtNormal = 0,
        egtReference = 1,
    }
}
