/*
 * Declares a view model with only an empty parameterless constructor, so all its behavior and
 * bindable state come from BaseViewModel.
 */
using Acr.UserDialogs;
using AutoMapper;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.ViewModels;
using Tallara.Mobile.WisdomClassroom.ClientApi.TeachingClass;
using Tallara.Mobile.WisdomClassroom.ClientApi.User;
using Tallara.Mobile.WisdomClassroom.Entities;
using Tallara.Mobile.WisdomClassroom.Pages.Home.Models;
using Tallara.Mobile.WisdomClassroom.Pages.MiniApp;
using Tallara.Mobile.WisdomClassroom.Pages.User;
using Tallara.MiniApp.Runtime;
using Tallara.MiniApp.Services;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using SixLabors.ImageSharp.Processing;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace Tallara.Mobile.WisdomClassroom.Pages
{
    public class MainViewModel : Tallara.Mobile.BaseViewModel
    {
        /// <summary>
        /// Takes no services and does no work of its own beyond base-class construction.
        /// </summary>
        public MainViewModel()
        {
        }
    }
}
