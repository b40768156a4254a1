/*
 * Holds the text result of one scan.
 */
namespace Tallara.Mobile.Services
{
    public class ScanOutput
    {
        public string Result { get; set; }
    }
}
