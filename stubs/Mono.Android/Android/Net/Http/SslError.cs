// Stands in for Android.Net.Http.SslError (Mono.Android): the certificate error a WebView hands its client.
namespace Android.Net.Http
{
    public class SslError : Java.Lang.Object
    {
        public string Url { get; set; }
    }
}
