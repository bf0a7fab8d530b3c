/*
 * Holds a name, a units label and a width and height as freely settable values, with a constructor
 * that copies another instance field by field. Dispose follows the standard two-method pattern.
 */
using System;
using System.Runtime.InteropServices;

namespace DortaLin
{
	public class CustomPreset : IDisposable
	{
		#region Members

		string _name;
		string _units;
		float _width;
		float _height;

		#endregion

		#region Constructors

		/// <summary>
		/// Copies all four fields from copy. A null copy throws NullReferenceException.
		/// </summary>
		public CustomPreset(CustomPreset copy)
		{
			_name = copy._name;
			_width = copy._width;
			_height = copy._height;
			_units = copy._units;
		}
		/// <summary>
		/// Height comes before width here, so a caller that passes width first gets the two values
		/// swapped.
		/// </summary>
		public CustomPreset(string name, float height, float width, string unitsName)
		{
			_name = name;
			_width = width;
			_height = height;
			_units = unitsName;
		}
		#endregion

		private void ReleaseResources()
		{
		}

		#region Properties

		public string Units
		{
			get { return _units; }
			set { _units = value; }
		}

		public float Height
		{
			get { return _height; }
			set { _height = value; }
		}

		public float Width
		{
			get { return _width; }
			set { _width = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		#endregion

		// See http://msdn.microsoft.com/en-us/library/system.gc.suppressfinalize.aspx
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the public Dispose passes true, so ReleaseResources runs only on explicit
			// disposal.
			if (disposing)
			{
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Called after cleanup so the garbage collector skips finalizing an object that is
			// already disposed.
			GC.SuppressFinalize(this);
		}
	}
}
