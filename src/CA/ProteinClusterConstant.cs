namespace ca {
	/// <summary> 
	/// Constants of the Protein Cluster Functions
	/// 
	/// </summary>
	
	public class ProteinClusterConstant {
		
		/// <summary>Reduce the speed of cluster calculation.
		/// </summary>
		public const double reduceClusterSpeed = 0.1;

        public ProteinClusterConstant()
        {
        }
	}
}
