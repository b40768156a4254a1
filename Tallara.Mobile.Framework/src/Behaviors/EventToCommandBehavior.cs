/*
 * Lets XAML bind any view event to a view-model command. On attach it looks up the event named by
 * EventName on the view's runtime type, builds a delegate to OnEvent of that event's handler type
 * and subscribes it, and on detach it removes that same delegate. It also copies the view's
 * binding context, at attach and on each later change, so that Command bindings resolve.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Tallara.Mobile.Behaviors
{
    /// <summary>
    /// Runs Command when the named event of the attached view fires, with the event args as the
    /// parameter.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        private View AssociatedObject;

        private Delegate Handler;

        private EventInfo EventInfo;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedObject = bindable;
            // The behaviour takes the view's binding context, so Command binds to the page's view
            // model.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;

            // EventName must be set before the behaviour is attached and must name a public event
            // of the view; otherwise EventInfo is null and the next line throws.
            EventInfo = bindable.GetType().GetRuntimeEvent(EventName);
            // OnEvent takes (object, object), so it can be bound to handler types such as
            // EventHandler<TextChangedEventArgs>, whose args are reference types.
            Handler = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)).CreateDelegate(EventInfo.EventHandlerType, this);
            EventInfo.AddEventHandler(bindable, Handler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            EventInfo?.RemoveEventHandler(bindable, Handler);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            AssociatedObject = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = AssociatedObject.BindingContext;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            if (Command != null && Command.CanExecute(eventArgs))
            {
                Command.Execute(eventArgs);
            }
        }
    }
}
