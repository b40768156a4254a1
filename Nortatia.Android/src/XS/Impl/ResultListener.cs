/*
 * Holds the int and string delivered by ResultListener's onEnd as read-only P0 and P1.
 * IResultListenerImplementor builds one per OnEnd call, and P1 may be null.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;
using Java.Lang;
using Org.Json;

namespace Com.XS.Impl {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.impl']/interface[@name='ResultListener']/method[@name='onEnd' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
	public class EndEventArgs : global::System.EventArgs
	{
		int p0;
		string? p1;

		public EndEventArgs (int p0, string? p1) : base ()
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
