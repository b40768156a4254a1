namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    /// <summary>
    /// The editor ModifyDataItemPage shows for an option; the page matches it by name.
    /// </summary>
    public enum ModifyDataItemType
    {
        Entry,
        DatePicker,
        Picker,
        Switch
    }
}
