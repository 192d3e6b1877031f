// Stand-in for Raltetec.Tools.DAC.DACParameters: the parameters of one command, bound by position
// to the ? marks of its SQL in the order they are added.
using System.Collections.Generic;
using DDTek.Oracle;

namespace Raltetec.Tools.DAC
{
    public class DACParameters : List<OracleParameter>
    {
    }
}
