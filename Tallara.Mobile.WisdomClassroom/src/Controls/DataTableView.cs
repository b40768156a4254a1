/*
 * A plain TableView subclass whose constructor adds no setup.
 */
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Controls
{
    public class DataTableView : TableView
    {
        public DataTableView()
        {

        }
    }
}
