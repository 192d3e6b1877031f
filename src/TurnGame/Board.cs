namespace TurnGame {
	/// <summary>
	/// Class Board: the 5x5 view, five columns
	/// </summary>
	public sealed class Board {
		/// <summary>
		/// Variable NullBasedArray
		/// </summary>
		public Column[] NullBasedArray;
		
		/// <summary>
		/// .ctor
		/// </summary>
		public Board() {
			NullBasedArray = new Column[5];
			for (var i=0; i<5; i++) NullBasedArray[i] = new Column();
		}
		
		/// <summary>
		/// item
		/// </summary>
		internal Column this[int param] => NullBasedArray[param-1];
	}
	
	public sealed partial class Column {
		/// <summary>
		/// Variable NullBasedArray
		/// </summary>
		public byte[] NullBasedArray;
	}
}

namespace CAv3_implementation______ {
	/// <summary>
	/// Class BoardSnapshot: the next view while a step is made, five columns
	/// </summary>
	public sealed class BoardSnapshot {
		/// <summary>
		/// Variable NullBasedArray
		/// </summary>
		public ColumnSnapshot[] NullBasedArray;
		
		/// <summary>
		/// .ctor
		/// </summary>
		public BoardSnapshot() {
			NullBasedArray = new ColumnSnapshot[5];
			for (var i=0; i<5; i++) NullBasedArray[i] = new ColumnSnapshot();
		}
		
		/// <summary>
		/// item
		/// </summary>
		internal ColumnSnapshot this[int param] => NullBasedArray[param-1];
	}
	
	public sealed partial class ColumnSnapshot {
		/// <summary>
		/// Variable NullBasedArray
		/// </summary>
		public byte[] NullBasedArray;
	}
}
