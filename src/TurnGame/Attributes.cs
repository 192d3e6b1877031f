using System;

namespace TurnGame {
	/// <summary>
	/// Marks the class holding the game's state
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class TurnGameAttribute : Attribute {
	}
}

namespace CAv3_implementation______ {
	/// <summary>
	/// Marks the class that runs the game
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class GameRunnerAttribute : Attribute {
	}
}

namespace __RunMode {
	/// <summary>
	/// Marks the run mode unit
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RunModeMarkerAttribute : Attribute {
	}
}

namespace __RunMode_implementation______ {
	/// <summary>
	/// Marks the class that initializes the run mode
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RunModeInitializerAttribute : Attribute {
	}
}
