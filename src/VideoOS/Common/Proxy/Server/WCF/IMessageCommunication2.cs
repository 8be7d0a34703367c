using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Common.Proxy.Server.WCF
{
	[DebuggerStepThrough]
	[ExcludeFromCodeCoverage]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	public class BookmarkSearchFromBookmarkCompletedEventArgs : AsyncCompletedEventArgs, IBookmarkSearchFromBookmarkCompletedEventArgs, IAsyncCompletedEventArgs
	{
		private object[] results;

		public Bookmark[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (Bookmark[])results[0];
			}
		}

		IBookmark[] IBookmarkSearchFromBookmarkCompletedEventArgs.Result => Result;

		bool IAsyncCompletedEventArgs.Cancelled => Cancelled;

		Exception IAsyncCompletedEventArgs.Error => Error;

		object IAsyncCompletedEventArgs.UserState => UserState;

		public BookmarkSearchFromBookmarkCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}

	[ExcludeFromCodeCoverage]
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	public class MarkedDataGetNewReferenceCompletedEventArgs : AsyncCompletedEventArgs, IMarkedDataGetNewReferenceCompletedEventArgs, IAsyncCompletedEventArgs
	{
		private object[] results;

		public MarkedDataReference Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (MarkedDataReference)results[0];
			}
		}

		IMarkedDataReference IMarkedDataGetNewReferenceCompletedEventArgs.Result => Result;

		bool IAsyncCompletedEventArgs.Cancelled => Cancelled;

		Exception IAsyncCompletedEventArgs.Error => Error;

		object IAsyncCompletedEventArgs.UserState => UserState;

		public MarkedDataGetNewReferenceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}

	[ExcludeFromCodeCoverage]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough]
	public class MarkedDataCreateCompletedEventArgs : AsyncCompletedEventArgs, IMarkedDataCreateCompletedEventArgs, IAsyncCompletedEventArgs
	{
		private object[] results;

		public MarkedDataResult Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (MarkedDataResult)results[0];
			}
		}

		IMarkedDataResult IMarkedDataCreateCompletedEventArgs.Result => Result;

		bool IAsyncCompletedEventArgs.Cancelled => Cancelled;

		Exception IAsyncCompletedEventArgs.Error => Error;

		object IAsyncCompletedEventArgs.UserState => UserState;

		public MarkedDataCreateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}

	[ExcludeFromCodeCoverage]
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	public class MarkedDataUpdateCompletedEventArgs : AsyncCompletedEventArgs, IMarkedDataUpdateCompletedEventArgs, IAsyncCompletedEventArgs
	{
		private object[] results;

		public MarkedDataResult Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (MarkedDataResult)results[0];
			}
		}

		IMarkedDataResult IMarkedDataUpdateCompletedEventArgs.Result => Result;

		bool IAsyncCompletedEventArgs.Cancelled => Cancelled;

		Exception IAsyncCompletedEventArgs.Error => Error;

		object IAsyncCompletedEventArgs.UserState => UserState;

		public MarkedDataUpdateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}

	[ExcludeFromCodeCoverage]
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	public class MarkedDataDeleteCompletedEventArgs : AsyncCompletedEventArgs, IMarkedDataDeleteCompletedEventArgs, IAsyncCompletedEventArgs
	{
		private object[] results;

		public MarkedDataResult[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (MarkedDataResult[])results[0];
			}
		}

		IMarkedDataResult[] IMarkedDataDeleteCompletedEventArgs.Result => Result;

		bool IAsyncCompletedEventArgs.Cancelled => Cancelled;

		Exception IAsyncCompletedEventArgs.Error => Error;

		object IAsyncCompletedEventArgs.UserState => UserState;

		public MarkedDataDeleteCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}

	[ExcludeFromCodeCoverage]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough]
	public class MarkedDataGetCompletedEventArgs : AsyncCompletedEventArgs, IMarkedDataGetCompletedEventArgs, IAsyncCompletedEventArgs
	{
		private object[] results;

		public MarkedData Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (MarkedData)results[0];
			}
		}

		IMarkedData IMarkedDataGetCompletedEventArgs.Result => Result;

		bool IAsyncCompletedEventArgs.Cancelled => Cancelled;

		Exception IAsyncCompletedEventArgs.Error => Error;

		object IAsyncCompletedEventArgs.UserState => UserState;

		public MarkedDataGetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}

	[ExcludeFromCodeCoverage]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough]
	public class MarkedDataSearchCompletedEventArgs : AsyncCompletedEventArgs, IMarkedDataSearchCompletedEventArgs, IAsyncCompletedEventArgs
	{
		private object[] results;

		public MarkedData[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (MarkedData[])results[0];
			}
		}

		IMarkedData[] IMarkedDataSearchCompletedEventArgs.Result => Result;

		bool IAsyncCompletedEventArgs.Cancelled => Cancelled;

		Exception IAsyncCompletedEventArgs.Error => Error;

		object IAsyncCompletedEventArgs.UserState => UserState;

		public MarkedDataSearchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}

	[DebuggerStepThrough]
	[ExcludeFromCodeCoverage]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	public class GetClientProfileCompletedEventArgs : AsyncCompletedEventArgs, IGetClientProfileCompletedEventArgs, IAsyncCompletedEventArgs
	{
		private object[] results;

		public ClientProfile Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (ClientProfile)results[0];
			}
		}

		IClientProfile IGetClientProfileCompletedEventArgs.Result => Result;

		bool IAsyncCompletedEventArgs.Cancelled => Cancelled;

		Exception IAsyncCompletedEventArgs.Error => Error;

		object IAsyncCompletedEventArgs.UserState => UserState;

		public GetClientProfileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}

	[ExcludeFromCodeCoverage]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough]
	public class GetPresetsCompletedEventArgs : AsyncCompletedEventArgs, IGetPresetsCompletedEventArgs, IAsyncCompletedEventArgs
	{
		private object[] results;

		public PresetInfo[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (PresetInfo[])results[0];
			}
		}

		IPresetInfo[] IGetPresetsCompletedEventArgs.Result => Result;

		bool IAsyncCompletedEventArgs.Cancelled => Cancelled;

		Exception IAsyncCompletedEventArgs.Error => Error;

		object IAsyncCompletedEventArgs.UserState => UserState;

		public GetPresetsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}

	[ExcludeFromCodeCoverage]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough]
	public class CreatePresetCompletedEventArgs : AsyncCompletedEventArgs, ICreatePresetCompletedEventArgs, IAsyncCompletedEventArgs
	{
		private object[] results;

		public Guid Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (Guid)results[0];
			}
		}

		bool IAsyncCompletedEventArgs.Cancelled => Cancelled;

		Exception IAsyncCompletedEventArgs.Error => Error;

		object IAsyncCompletedEventArgs.UserState => UserState;

		public CreatePresetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}
}
