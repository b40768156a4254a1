using System;

namespace Com.XS.Impl {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.impl']/interface[@name='ResultListener']/method[@name='onUpdateVolume' and count(parameter)=1 and parameter[1][@type='int']]"
	public class UpdateVolumeEventArgs : global::System.EventArgs
	{
		int p0;

		/// <summary>
		/// The volume level is passed through unchanged; no range is checked or clamped here.
		/// </summary>
		public UpdateVolumeEventArgs (int p0) : base ()
		{
			this.p0 = p0;
		}

		public int P0 {
			get { return p0; }
		}
	}
}
