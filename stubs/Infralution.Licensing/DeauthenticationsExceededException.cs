// Stand-in for Infralution.Licensing.Forms.DeauthenticationsExceededException: the server's answer that a
// licence may not be released again.
using System;

namespace Infralution.Licensing.Forms
{
	public class DeauthenticationsExceededException : Exception
	{
	}
}
