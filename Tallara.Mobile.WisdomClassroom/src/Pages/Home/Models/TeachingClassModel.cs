/*
 * Holds one teaching class as a bindable model that implements ITeachingClassEntity. Each property
 * keeps its value in a private backing field. Each setter stores the new value and then calls
 * RaisePropertyChanged with a lambda naming that property, so bound views can refresh.
 */
using System;
using Tallara.Mobile.ViewModels;
using Tallara.Mobile.WisdomClassroom.Entities;

namespace Tallara.Mobile.WisdomClassroom.Pages.Home.Models
{
    /// <summary>
    /// 教学班
    /// </summary>
    public class TeachingClassModel : Tallara.Mobile.ViewModels.BaseModel, Tallara.Mobile.WisdomClassroom.Entities.ITeachingClassEntity
    {
        public string Id
        {
            get => _Id;
            // The setter does no equality check, so assigning the same value again still calls
            // RaisePropertyChanged.
            set { _Id = value; RaisePropertyChanged(() => Id); }
        }
        string _Id;

        public string Name
        {
            get => _Name;
            set { _Name = value; RaisePropertyChanged(() => Name); }
        }
        string _Name;

        public string Cover
        {
            get => _Cover;
            set { _Cover = value; RaisePropertyChanged(() => Cover); }
        }
        string _Cover;

        /// <summary>
        /// Being a DateTime value type, this holds DateTime.MinValue until it is assigned, never
        /// null.
        /// </summary>
        public DateTime CreateTime
        {
            get => _CreateTime;
            set { _CreateTime = value; RaisePropertyChanged(() => CreateTime); }
        }
        DateTime _CreateTime;
        public string SubjectName
        {
            get => _SubjectName;
            set { _SubjectName = value; RaisePropertyChanged(() => SubjectName); }
        }
        string _SubjectName;
        public string SubjectCode
        {
            get => _SubjectCode;
            set { _SubjectCode = value; RaisePropertyChanged(() => SubjectCode); }
        }
        string _SubjectCode;
        /// <summary>
        /// Defaults to false until it is assigned.
        /// </summary>
        public bool IsCollected
        {
            get => _IsCollected;
            set { _IsCollected = value; RaisePropertyChanged(() => IsCollected); }
        }
        bool _IsCollected;
    }
}
