// Stands in for Android.Views.MotionEvent, KeyEvent, Keycode and IMenuItem (Mono.Android): input events a test
// makes to act as the person (MotionEvent.Obtain, new KeyEvent) and the menu item a toolbar hands to the activity.
using System;

namespace Android.Views
{
    public sealed class MotionEvent : Java.Lang.Object
    {
        float x, y;

        MotionEvent()
        {
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) =>
            new MotionEvent { Action = action, x = x, y = y, RawX = x, RawY = y };

        public MotionEventActions Action { get; private set; }

        public float RawX { get; private set; }

        public float RawY { get; private set; }

        public float GetX() => x;

        public float GetY() => y;

        public void Recycle()
        {
        }
    }

    [Flags]
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }

        public Keycode KeyCode { get; }
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public enum Keycode
    {
        Unknown = 0,
        Home = 3,
        Back = 4,
        VolumeUp = 24,
        VolumeDown = 25,
        Enter = 66,
        Menu = 82,
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
    }
}
