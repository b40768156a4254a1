using System;

namespace Com.XS.Impl {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.impl']/interface[@name='ResultListener']/method[@name='onRecordingBuffer' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
	public class RecordingBufferEventArgs : global::System.EventArgs
	{
		byte[] p0;
		int p1;

		/// <summary>
		/// Stores the array itself, so handlers share the bytes that are copied back to the Java
		/// array afterward.
		/// </summary>
		public RecordingBufferEventArgs (byte[] p0, int p1) : base ()
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		public byte[] P0 {
			get { return p0; }
		}

		public int P1 {
			get { return p1; }
		}
	}
}
