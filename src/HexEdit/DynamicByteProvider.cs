using System;
using System.Collections.Generic;

namespace HexEdit
{
	/// <summary>
	/// Holds the bytes a HexBox shows. WriteByte is the edit path: it marks the content changed
	/// and raises Changed. ForceDataAssign replaces the content outside that path.
	/// </summary>
	public class DynamicByteProvider
	{
		private readonly List<byte> _bytes = new List<byte>();
		private bool _bHasChanges;

		/// <summary>
		/// While true the content's length never changes. The HexBox only overwrites bytes, so
		/// nothing in this program changes the length except ForceDataAssign, which ignores it.
		/// </summary>
		public bool bSizeFixed { get; set; }

		public event EventHandler Changed;

		public List<byte> Bytes
		{
			get { return _bytes; }
		}

		/// <summary>
		/// Replaces the whole content. No Changed event is raised and HasChanges is false
		/// afterwards, so a view showing this provider must be invalidated by the caller.
		/// </summary>
		public void ForceDataAssign(byte[] data)
		{
			_bytes.Clear();
			_bytes.AddRange(data);
			_bHasChanges = false;
		}

		/// <summary>
		/// Counts as an edit even when the value is the one already there.
		/// </summary>
		public void WriteByte(long index, byte value)
		{
			_bytes[(int)index] = value;
			_bHasChanges = true;
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		public bool HasChanges()
		{
			return _bHasChanges;
		}

		public void ApplyChanges()
		{
			_bHasChanges = false;
		}
	}
}
