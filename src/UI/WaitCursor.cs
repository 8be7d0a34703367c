using System;
using System.Windows.Forms;

namespace VideoOS.Platform.UI
{
	/// <summary>
	/// A helper class used for showing waitcursor and returning to the old position when disposed
	/// </summary>
	///
	/// <example>
	///     // Running some timeconsuming code.<br></br>
	///     using (new WaitCursor())<br></br>
	///     {<br></br>
	///     &nbsp;&nbsp;&nbsp;&nbsp;// Some code that gives you time for a coffe<br></br>
	///     }
	/// </example>
	public class WaitCursor : IDisposable
	{
		private Cursor _oldCursor;

		/// <summary>
		/// Default constructor, using WaitCursor constructor with default value
		/// </summary>
		public WaitCursor()
			: this(Cursors.WaitCursor)
		{
		}

		/// <summary>
		/// Remembers the current cursor so that Dispose can put it back after the slow work.
		/// </summary>
		public WaitCursor(Cursor newCursor)
		{
			_oldCursor = Cursor.Current;
			Cursor.Current = newCursor;
		}

		/// <summary>
		/// Called automatically if the WaitCursor is used with using
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}


		/// <summary>
		/// Clean up by setting the old cursor
		/// </summary>
		protected virtual void Dispose(bool all)
		{
			// Restores the cursor that was current at construction, even if something else changed
			// it in between.
			Cursor.Current = _oldCursor;
		}
	}
}
