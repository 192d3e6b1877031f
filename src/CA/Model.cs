using System;
namespace ca
{
	/// <summary> The base class of simulation models: an observable that views can watch. </summary>
	public abstract class Model : SupportClass.Observable
	{
	}
}
