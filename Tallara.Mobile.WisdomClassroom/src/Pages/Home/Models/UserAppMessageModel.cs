/*
 * Holds one user message entry as a bindable model that implements IUserMessageEntity. Every
 * property pairs a private backing field with a setter that writes the field and then calls
 * RaisePropertyChanged for that property. The setters do not check whether the value has changed.
 * No property derives its value from another, so each one, including both image properties, must
 * be set on its own.
 */
using System;
using Xamarin.Forms;
using Tallara.MiniApp;
using Tallara.Mobile.ViewModels;
using Tallara.Mobile.WisdomClassroom.Entities;

namespace Tallara.Mobile.WisdomClassroom.Pages.Home.Models
{
    public class UserAppMessageModel : BaseModel, IUserMessageEntity
    {
        public string Id
        {
            get => _Id;
            set { _Id = value; RaisePropertyChanged(() => Id); }
        }
        string _Id;

        /// <summary>
        /// 是否为置顶消息。
        /// </summary>
        public bool IsFixed
        {
            get => _IsFixed;
            set { _IsFixed = value; RaisePropertyChanged(() => IsFixed); }
        }
        /// <summary>
        /// The explicit initializer gives the same false value that a bool field gets by default.
        /// </summary>
        bool _IsFixed = false;

        public string ImagePath
        {
            get => _ImagePath;
            set { _ImagePath = value; RaisePropertyChanged(() => ImagePath); }
        }
        string _ImagePath;

        /// <summary>
        /// This is separate from ImagePath, so assigning either one leaves the other unchanged.
        /// </summary>
        public ImageSource ImageSource
        {
            get => _ImageSource;
            set { _ImageSource = value; RaisePropertyChanged(() => ImageSource); }
        }
        ImageSource _ImageSource;

        public string Subject
        {
            get => _Subject;
            set { _Subject = value; RaisePropertyChanged(() => Subject); }
        }
        string _Subject;

        public string Summary
        {
            get => _Summary;
            set { _Summary = value; RaisePropertyChanged(() => Summary); }
        }
        string _Summary;

        public DateTime UpdateTime
        {
            get => _UpdateTime;
            set { _UpdateTime = value; RaisePropertyChanged(() => UpdateTime); }
        }
        DateTime _UpdateTime;

        public Uri ActionUri
        {
            get => _ActionUri;
            set { _ActionUri = value; RaisePropertyChanged(() => ActionUri); }
        }
        Uri _ActionUri;

        /// <summary>
        /// Holds zero until it is assigned, and the setter accepts any int, including negative
        /// values.
        /// </summary>
        public int Count
        {
            get => _Count;
            set { _Count = value; RaisePropertyChanged(() => Count); }
        }
        int _Count;
    }
}
