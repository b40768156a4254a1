// Stands in for the page dialogs of Xamarin.Forms.Platform.Android: DisplayAlert, DisplayActionSheet and
// DisplayPromptAsync reach the platform as messages; here each is recorded as a PageDialog, and a test or launcher
// answers it as the person would (Answer).
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public enum PageDialogKind
    {
        Alert,
        ActionSheet,
        Prompt,
    }

    public sealed class PageDialog
    {
        readonly Action<object> answer;

        internal PageDialog(PageDialogKind kind, Page page, string title, string message, string accept, string cancel,
            string destruction, IEnumerable<string> buttons, Action<object> answer)
        {
            Kind = kind;
            Page = page;
            Title = title;
            Message = message;
            Accept = accept;
            Cancel = cancel;
            Destruction = destruction;
            Buttons = buttons?.ToList() ?? new List<string>();
            this.answer = answer;
        }

        public PageDialogKind Kind { get; }
        public Page Page { get; }
        public string Title { get; }
        public string Message { get; }
        public string Accept { get; }
        public string Cancel { get; }
        public string Destruction { get; }

        /// <summary>An action sheet's buttons (besides Cancel and Destruction).</summary>
        public IReadOnlyList<string> Buttons { get; }

        public bool Answered { get; private set; }

        /// <summary>Taps Accept (true) or Cancel (false) on an alert; on a prompt, Cancel gives null.</summary>
        public void Answer(bool accept)
        {
            if (Kind == PageDialogKind.Alert)
                Complete(accept);
            else if (!accept)
                Complete(null);
            else
                throw new InvalidOperationException("Answer an action sheet with the button's text, a prompt with the text entered.");
        }

        /// <summary>Taps the action sheet's button with that text (Cancel and Destruction too), or enters the prompt's text and accepts.</summary>
        public void Answer(string value)
        {
            if (Kind == PageDialogKind.Alert)
                throw new InvalidOperationException("Answer an alert with true or false.");
            Complete(value);
        }

        void Complete(object value)
        {
            if (Answered)
                throw new InvalidOperationException("The dialog was already answered.");
            Answered = true;
            answer(value);
        }
    }

    /// <summary>The page dialogs the Forms app showed, in order.</summary>
    public static class PageDialogs
    {
        static readonly List<PageDialog> shown = new List<PageDialog>();
        static readonly object subscriber = new object();
        static bool subscribed;

        public static IReadOnlyList<PageDialog> Shown
        {
            get { lock (shown) return shown.ToList(); }
        }

        /// <summary>Dialogs not answered yet.</summary>
        public static IReadOnlyList<PageDialog> Pending
        {
            get { lock (shown) return shown.Where(d => !d.Answered).ToList(); }
        }

        static void Add(PageDialog dialog)
        {
            lock (shown)
                shown.Add(dialog);
        }

        internal static void Subscribe()
        {
            if (subscribed)
                return;
            subscribed = true;
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (page, a) =>
                Add(new PageDialog(PageDialogKind.Alert, page, a.Title, a.Message, a.Accept, a.Cancel, null, null, v => a.SetResult((bool)v))));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName, (page, a) =>
                Add(new PageDialog(PageDialogKind.ActionSheet, page, a.Title, null, null, a.Cancel, a.Destruction, a.Buttons, v => a.SetResult((string)v))));
            MessagingCenter.Subscribe<Page, PromptArguments>(subscriber, Page.PromptSignalName, (page, a) =>
                Add(new PageDialog(PageDialogKind.Prompt, page, a.Title, a.Message, a.Accept, a.Cancel, null, null, v => a.SetResult((string)v))));
        }
    }
}
