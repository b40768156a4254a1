/*
 * A view model edits one value described by a ModifyDataItemOption and returns it to its caller
 * when the view closes. Prepare stores the option through the Option setter, which derives
 * IsPrepared and Title and raises change notifications for all three. The save command checks
 * Value with the option's Verify function, if one is set. It closes the view with Value as the
 * result, or shows the returned message in an alert and keeps the view open.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Tallara.Mobile.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    public class ModifyDataItemViewModel : MvxViewModel<ModifyDataItemOption, object>
    {
        IMvxNavigationService _navigationService;
        IUserDialogService UserDialogService;
        public ModifyDataItemViewModel(IMvxNavigationService navigationService, 
            IUserDialogService userDialogService)
        {
            this._navigationService = navigationService;
            this.UserDialogService = userDialogService;

        }
        public bool IsPrepared { get; private set; }
       
        public string Title { get; set; }

        ModifyDataItemOption _Option;
        public ModifyDataItemOption Option { get => _Option; set
            {
                _Option = value;
                // A null option leaves IsPrepared false and Title null, so bindings can tell when
                // no option has been supplied.
                this.IsPrepared = value != null;
                Title = value?.Title;
                this.RaisePropertyChanged(() => this.Option);
                this.RaisePropertyChanged(() => this.IsPrepared);
                this.RaisePropertyChanged(() => this.Title);

            }

        }

        public override void Prepare(ModifyDataItemOption parameter)
        {
            Option = parameter;
        }
        public IMvxCommand SaveChangeCommand
        {
            get
            {
                // Each read of SaveChangeCommand builds a new MvxCommand instance.
                return new MvxCommand(() =>
                {
                    if(Option.Verify != null)
                    {
                        string verifyMsg = Option.Verify(Option.Value);
                        // Verify signals success with a null or empty message. For example,
                        // returning "" closes the view with Value, while returning any non-empty
                        // text shows that text in an alert.
                        if (string.IsNullOrEmpty(verifyMsg))
                        {
                            _navigationService.Close(this, Option.Value);
                        }
                        else
                        {
                            UserDialogService.Alert(verifyMsg, "错误", "确定");
                        }
                    }
                    else
                    {
                        _navigationService.Close(this, Option.Value);
                    }
                });

            }
        }
    }
    public class ModifyDataItemOption
    {
        public ModifyDataItemType Type { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public Keyboard Keyboard { get; set; }
        public object Value { get; set; }
        public List<string> Items { get; set; }
        /// <summary>
        /// Verify receives the current Value and returns an error message. When Verify is null,
        /// saving closes the view without any check.
        /// </summary>
        public Func<object, string> Verify { get; set; }
    }
}
