/*
 * Attached property that runs an ICommand when a list cell is tapped. Setting the property
 * subscribes one shared static handler to the cell's Tapped event, and that handler reads the
 * command back from the tapped cell and runs it with a null parameter.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Tallara.Mobile.Behaviors
{
    /// <summary>
    /// Attached TappedCommand: runs the command when the cell is tapped.
    /// </summary>
    public static class TappedCommandViewCell
    {
        public static readonly BindableProperty TappedCommandProperty = BindableProperty.CreateAttached("TappedCommand", typeof(ICommand), typeof(TappedCommandViewCell), null, propertyChanged: OnTappedCommandChanged);

        public static ICommand GetTappedCommand(BindableObject view)
        {
            return (ICommand)view.GetValue(TappedCommandProperty);
        }

        public static void SetTappedCommand(BindableObject view, ICommand value)
        {
            view.SetValue(TappedCommandProperty, value);
        }

        private static void OnTappedCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Cell cell)
            {
                // Removing first keeps at most one subscription when the command is replaced;
                // setting null leaves the cell unsubscribed, and a target that is not a Cell
                // stores the value but wires nothing.
                cell.Tapped -= OnCellTapped;
                if (newValue != null)
                {
                    cell.Tapped += OnCellTapped;
                }
            }
        }

        private static void OnCellTapped(object sender, EventArgs e)
        {
            var command = GetTappedCommand((BindableObject)sender);
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }
    }
}
