// Stands in for the Acr.UserDialogs dialog configurations and results.
using System;
using System.Collections.Generic;

namespace Acr.UserDialogs
{
    public class AlertConfig
    {
        public string Message { get; set; }

        public string Title { get; set; }

        public string OkText { get; set; } = "Ok";

        public Action OnAction { get; set; }
    }

    public class ConfirmConfig
    {
        public string Message { get; set; }

        public string Title { get; set; }

        public string OkText { get; set; } = "Ok";

        public string CancelText { get; set; } = "Cancel";

        public Action<bool> OnAction { get; set; }
    }

    public class ActionSheetOption
    {
        public ActionSheetOption(string text, Action action = null)
        {
            Text = text;
            Action = action;
        }

        public string Text { get; set; }

        public Action Action { get; set; }
    }

    public class ActionSheetConfig
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public bool UseBottomSheet { get; set; }

        public IList<ActionSheetOption> Options { get; set; } = new List<ActionSheetOption>();

        public ActionSheetOption Cancel { get; set; }

        public ActionSheetConfig SetCancel(string text = null, Action action = null)
        {
            Cancel = new ActionSheetOption(text ?? "Cancel", action);
            return this;
        }
    }

    /// <summary>
    /// Only Default exists in this stub, while Acr.UserDialogs' InputType also has values such as
    /// Email, Number, Password and Phone.
    /// </summary>
    public enum InputType
    {
        Default
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string text)
        {
            Ok = ok;
            Text = text;
        }

        public bool Ok { get; }

        public string Text { get; }
    }

    public class PromptConfig
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public string OkText { get; set; } = "Ok";

        public string CancelText { get; set; } = "Cancel";

        public string Placeholder { get; set; }

        public InputType InputType { get; set; }

        public Action<PromptResult> OnAction { get; set; }
    }

    public enum ToastPosition
    {
        Bottom,
        Top
    }

    public class ToastConfig
    {
        public ToastConfig(string message)
        {
            Message = message;
        }

        public string Message { get; set; }

        public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(2.5);

        public ToastPosition Position { get; set; }

        public System.Drawing.Color? BackgroundColor { get; set; }

        public System.Drawing.Color? MessageTextColor { get; set; }
    }
}
