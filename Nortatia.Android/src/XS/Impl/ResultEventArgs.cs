/*
 * Carries the JSONObject delivered by ResultListener's onResult as a read-only EventArgs payload,
 * exposed through P0.
 */
using System;

namespace Com.XS.Impl {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.impl']/interface[@name='ResultListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
	public class ResultEventArgs : global::System.EventArgs
	{
		global::Org.Json.JSONObject p0;

		public ResultEventArgs (global::Org.Json.JSONObject p0) : base ()
		{
			this.p0 = p0;
		}

		public global::Org.Json.JSONObject P0 {
			get { return p0; }
		}
	}
}
