using System;

namespace Com.XS.Impl {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.impl']/interface[@name='UploadLogListener']/method[@name='uploadLogCallback' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
	public class UploadLogEventArgs : global::System.EventArgs
	{
		int p0;
		string? p1;

		/// <summary>
		/// Holds uploadLogCallback's int and string as received; P1 may be null when Java passes a
		/// null string.
		/// </summary>
		public UploadLogEventArgs (int p0, string? p1) : base ()
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		public int P0 {
			get { return p0; }
		}

		public string? P1 {
			get { return p1; }
		}
	}
}
