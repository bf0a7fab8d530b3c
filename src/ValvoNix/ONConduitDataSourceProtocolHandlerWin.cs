/*
 * Stores an unmanaged outline data source pointer passed in through InitWithDataSource, and
 * implements the standard dispose pattern.
 */
using System;
using System.Runtime.InteropServices;

namespace ValvoNix
{
	internal class ONConduitDataSourceProtocolHandlerWin : IDisposable
	{
		private unsafe ONOutlineDataSource* _dataSource;

		private void ReleaseManaged()
		{
		}

		public virtual unsafe void InitWithDataSource(ONOutlineDataSource* dataSource)
		{
			// The pointer is stored as given, with no null check.
			_dataSource = dataSource;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseManaged();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
