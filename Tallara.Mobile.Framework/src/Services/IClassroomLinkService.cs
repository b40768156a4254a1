using System;
using System.Collections.Generic;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// The link to the classroom box: its status, messages and the lesson joined through it.
    /// </summary>
    public interface IClassroomLinkService : IDisposable
    {
        Action<string> OnAppMessageReceive { get; set; }

        Action<ClassroomLinkStatusInfo> StatusChanged { get; set; }

        void Init();

        string GetAccessToken();

        void SetAccessToken(string token = null);

        ClassroomLinkStatusInfo GetStatus();

        void StartLink(ClassroomLinkOption option);

        void StopLink();

        void Subscribe(IEnumerable<string> topics);

        void Unsubscribe(IEnumerable<string> topics);

        ClassroomLinkOption TryRestore();

        void JoinLesson(ClassroomInteractOption option);

        void LeaveLesson();
    }

    /// <summary>
    /// Holds several link providers by name and forwards to the one in use.
    /// </summary>
    public interface IClassroomLinkServiceWarpper
    {
        void Register(string name, IClassroomLinkService service);

        void Use(string name);
    }

    public interface IClassroomInteractManagerService
    {
        bool MessageHandler(string message);

        void JoinLesson(ClassroomInteractOption option, Action<string> errorCallback);

        void LeaveLesson();
    }
}
