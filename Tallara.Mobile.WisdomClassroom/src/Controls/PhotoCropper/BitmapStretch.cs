namespace Tallara.Mobile.WisdomClassroom.Controls.PhotoCropper
{
    /// <summary>
    /// How a bitmap is sized into a destination rectangle.
    /// </summary>
    public enum BitmapStretch
    {
        None,
        Fill,
        Uniform,
        UniformToFill
    }

    /// <summary>
    /// Where a bitmap that does not fill its destination is placed along one axis.
    /// </summary>
    public enum BitmapAlignment
    {
        Start,
        Center,
        End
    }
}
