using System;
namespace ca
{
	/// <summary> A base class for simulation views.
	/// 
	/// Current behavior: Updates the view as soon as it is notified.
	/// 
	/// </summary>
	public class View:SupportClass.IObserver
	{
		public View()
		{
		}
		
		/// <summary> Called by the observable.
		/// 
		/// </summary>
		/// <param name="observed">the observable object
		/// </param>
		/// <param name="arg">any arguments passed by the observable for this
		/// observer, generally.
		/// </param>
		public virtual void  Update(SupportClass.Observable observed, System.Object arg)
		{
			updateView();
		}
		
		/// <summary> Updates the view.</summary>
		/// <since>  2002/02/12
		/// </since>
		public virtual void  updateView()
		{
		}
	}
}
