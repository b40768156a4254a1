// Stands in for Android.Net.MacAddress (Mono.Android): a hardware address as text.
namespace Android.Net
{
    public sealed class MacAddress : Java.Lang.Object
    {
        MacAddress(string text)
        {
            Text = text;
        }

        public string Text { get; }

        public static MacAddress FromString(string addr) => new MacAddress(addr);

        public override string ToString() => Text;
    }
}
