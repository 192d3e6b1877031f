namespace ca
{
	/// <summary> Known distributions for the TradeFactory</summary>
	
	public class Distribution     // can't be an interface - that's not allowed to contain variables!
	{
		public const int LINEAR = 555;
		
		public const int EXPONENTIAL = 777;
	}
}
