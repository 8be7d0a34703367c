using System;

namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Event arguments carrying the result of an asynchronous call
	/// </summary>
	public class AsyncResultEventArgs : EventArgs
	{
		/// <summary>
		/// The result of the call
		/// </summary>
		public object Result;

		/// <summary>
		/// User state given when the call was made
		/// </summary>
		public object AsyncState;
	}
}
