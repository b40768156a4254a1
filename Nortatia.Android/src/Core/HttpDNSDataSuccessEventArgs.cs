using System;

namespace Com.Core {
	// The string HttpDnsListener.httpDNSDataSuccess passes, for the HttpDNSDataSuccess event.
	public class HttpDNSDataSuccessEventArgs : global::System.EventArgs
	{
		string? p0;

		public HttpDNSDataSuccessEventArgs (string? p0) : base ()
		{
			this.p0 = p0;
		}

		public string? P0 {
			get { return p0; }
		}
	}
}
