// Stands in for Android.Media.MediaError and MediaInfo (Mono.Android): the "what" codes of MediaPlayer's error and
// info callbacks, passed on as ints.
namespace Android.Media
{
    public enum MediaError
    {
    }

    public enum MediaInfo
    {
    }
}
