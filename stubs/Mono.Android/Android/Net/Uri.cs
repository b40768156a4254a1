// Stands in for Android.Net.Uri (Mono.Android): a parsed URI (scheme, host, path, query) over System.Uri.
using System;
using System.Linq;

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
            int colon = text.IndexOf(':');
            Scheme = colon > 0 && !text.Substring(0, colon).Contains('/') ? text.Substring(0, colon) : null;
            var rest = Scheme == null ? text : text.Substring(colon + 1);
            int hash = rest.IndexOf('#');
            if (hash >= 0)
            {
                rest = rest.Substring(0, hash);
            }
            int question = rest.IndexOf('?');
            if (question >= 0)
            {
                // Query keeps its percent escapes here, while Android's getQuery decodes them.
                Query = rest.Substring(question + 1);
                rest = rest.Substring(0, question);
            }
            if (rest.StartsWith("//"))
            {
                rest = rest.Substring(2);
                int slash = rest.IndexOf('/');
                var authority = slash >= 0 ? rest.Substring(0, slash) : rest;
                rest = slash >= 0 ? rest.Substring(slash) : "";
                Authority = authority;
                var hostPort = authority.Contains('@') ? authority.Substring(authority.IndexOf('@') + 1) : authority;
                int portColon = hostPort.LastIndexOf(':');
                if (portColon >= 0 && int.TryParse(hostPort.Substring(portColon + 1), out var port))
                {
                    Port = port;
                    hostPort = hostPort.Substring(0, portColon);
                }
                Host = hostPort;
                Path = System.Uri.UnescapeDataString(rest);
            }
            else
            {
                Path = Scheme == null ? System.Uri.UnescapeDataString(rest) : null;
            }
        }

        /// <summary>
        /// A null string gives null here; Android's Uri.parse throws NullPointerException.
        /// </summary>
        public static Uri Parse(string uriString) => uriString == null ? null : new Uri(uriString);

        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + string.Join("/", file.Path.Split('/').Select(System.Uri.EscapeDataString)));

        public string Scheme { get; }
        public string Authority { get; }
        public string Host { get; }
        public int Port { get; } = -1;
        public string Path { get; }
        public string Query { get; }

        public override string ToString() => text;
    }
}
