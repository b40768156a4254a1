// Stands in for Java.Util.BitSet (Mono.Android): a set of bit indexes (the Wi-Fi configuration's allowed-kinds sets).
using System.Collections.Generic;

namespace Java.Util
{
    public class BitSet : Java.Lang.Object
    {
        readonly HashSet<int> bits = new HashSet<int>();

        public void Set(int bitIndex) => bits.Add(bitIndex);

        public void Clear(int bitIndex) => bits.Remove(bitIndex);

        public void Clear() => bits.Clear();

        public bool Get(int bitIndex) => bits.Contains(bitIndex);
    }
}
