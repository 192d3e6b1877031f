using System;
namespace ca
{
	/// <summary>
	/// The kinds of membrane boundary a mobile molecule can cross: the codes of
	/// Membrane.PENETRATES_FROM_* under the names MobileMolecule.PenetrationAbility accepts.
	/// </summary>
	public class MoleculeBoundaryPenetrationAbilities
	{
		public const int NONE = Membrane.PENETRATES_FROM_NEITHER;
		/// <summary> crosses from inside the membrane to the outside. </summary>
		public const int ACROSS_OUTWARD_FACING_MEMBRANES = Membrane.PENETRATES_FROM_INSIDE;
		/// <summary> crosses from outside the membrane to the inside. </summary>
		public const int ACROSS_INWARD_FACING_MEMBRANES = Membrane.PENETRATES_FROM_OUTSIDE;
		public const int ACROSS_ALL_MEMBRANES = Membrane.PENETRATES_FROM_BOTH;

		private MoleculeBoundaryPenetrationAbilities()
		{
		}
	}
}
