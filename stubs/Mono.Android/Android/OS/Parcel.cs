// Stands in for Android.OS.Parcel, IParcelable, IParcelableCreator and ParcelableWriteFlags (Mono.Android): objects put
// into intents stay managed objects here, so a parcel only keeps the values written to it, in order.
using System.Collections.Generic;

namespace Android.OS
{
    public interface IParcelable : Android.Runtime.IJavaObject
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : Android.Runtime.IJavaObject
    {
        Java.Lang.Object CreateFromParcel(Parcel source);

        Java.Lang.Object[] NewArray(int size);
    }

    [System.Flags]
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public sealed class Parcel : Java.Lang.Object
    {
        readonly List<object> values = new List<object>();
        int position;

        public static Parcel Obtain() => new Parcel();

        public void Recycle() => values.Clear();

        public int DataPosition() => position;

        public void SetDataPosition(int pos) => position = pos;

        public void WriteString(string value) => values.Add(value);

        public string ReadString() => position < values.Count ? values[position++] as string : null;

        public void WriteInt(int value) => values.Add(value);

        public int ReadInt() => position < values.Count && values[position++] is int i ? i : 0;

        public void WriteBundle(Bundle value) => values.Add(value);

        public Bundle ReadBundle() => position < values.Count ? values[position++] as Bundle : null;
    }
}
