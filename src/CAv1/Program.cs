/*
 * Entry point that hands all control to CAv1_implementation______.Run.
 */
namespace CAv1
{
	static class Program
	{
		static void Main() => CAv1_implementation______.CAv1_implementation______.Run();
	}
}
