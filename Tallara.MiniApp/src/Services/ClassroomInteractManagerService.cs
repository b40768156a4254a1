/*
 * Follows a classroom lesson. JoinLesson stores the lesson options and resolves the needed
 * services. After that, pushed messages trigger one of three actions: a poll of the interaction
 * state, the end of class, or stopping screen projection. A poll may open the miniapp mapped to
 * the current interaction type, close the interaction miniapps when interaction stops, or end the
 * class when the lesson is no longer active. Ending the class notifies the miniapps, stops
 * projection and the classroom link, and closes the related miniapps. It then clears the lesson
 * state, so later messages are ignored.
 */
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.MiniApp.Runtime;
using System.Linq;
using System.Threading.Tasks;
using LindgeConsole = System.TallaraConsole;

namespace Tallara.MiniApp.Services
{
    /// <summary>
    /// 课堂互动管理服务
    /// </summary>
    public class ClassroomInteractManagerService : IClassroomInteractManagerService
    {
        /// <summary>
        /// Shape of the response read from the lesson's interaction-state refresh URL.
        /// </summary>
        class InteractDataOutput
        {
            /// <summary>
            /// 课堂是否进行中
            /// </summary>
            public bool IsActive { get; set; }

            /// <summary>
            /// 是否需要互动
            /// </summary>
            public bool NeedInteract { get; set; }

            /// <summary>
            /// 互动信息
            /// </summary>
            public InteractiveInfoOutput InteractiveInfo { get; set; }
            public class InteractiveInfoOutput
            {
                /// <summary>
                /// 交互Id
                /// </summary>
                public string Id { get; set; }

                /// <summary>
                /// 互动类型
                /// </summary>
                public string Type { get; set; }
            }
        }

        /// <summary>
        /// Storage key that holds the joined lesson id until the class ends.
        /// </summary>
        private const string StorageKey_LastJoinClassroomLessonId= "LastJoinClassroomLessonId";
        private const string EventKey_LessonEnd= "LessonEnd";
        private System.Action<string> OnError;
        private ClassroomInteractOption CurrentOption;
        private IMiniappManager MiniappManager;
        private MiniappHttpClient HttpClient;
        private IUriResolveService UriResolveService;
        private IUserDataStorageService UserDataStorageService;
        /// <summary>
        /// Set while a poll is in flight, so overlapping Interact messages do not start a second
        /// one.
        /// </summary>
        private bool IsCheckInteractRunning;
        /// <summary>
        /// The interaction whose miniapp was last opened. It is used to skip reopening the same id
        /// and to tell whether anything needs closing.
        /// </summary>
        private InteractDataOutput.InteractiveInfoOutput LastInteractInfoRunning;

        public bool MessageHandler(string message)
        {
            // Returns true only for messages it acts on. Nothing is handled until a lesson with a
            // non-empty id has been joined.
            if (CurrentOption == null || string.IsNullOrEmpty(CurrentOption.LessonId))
            {
                return false;
            }
            // Messages in the option's ignore list are left unhandled. For example, listing Over
            // keeps that message from ending the class.
            if (CurrentOption.IgnoreInteractList!=null && CurrentOption.IgnoreInteractList.Contains(message))
            {
                return false;
            }
            switch (message)
            {
                case "Interact":
                    CheckInteract();
                    return true;
                case "Over":
                    ClassEnd();
                    return true;
                case "StopScreenProjection":
                    StopScreenProjection();
                    return true;
                default:
                    return false;
            }
        }
        public void JoinLesson(ClassroomInteractOption option, System.Action<string> errorCallback)
        {
            // The services are resolved here, so JoinLesson must run before any other member uses
            // them.
            MiniappManager = DependencyResolver.Resolve<IMiniappManager>();
            HttpClient = DependencyResolver.Resolve<MiniappHttpClient>();
            UriResolveService = DependencyResolver.Resolve<IUriResolveService>();
            UserDataStorageService = DependencyResolver.Resolve<IUserDataStorageService>();
            UserDataStorageService.Set(StorageKey_LastJoinClassroomLessonId, option.LessonId);
            CurrentOption = option;
            OnError = errorCallback;

            // Polls once straight away so an interaction already in progress is picked up.
            Refresh();
        }
        public void LeaveLesson()
        {
            ClassEnd();
        }

        public void Refresh()
        {
            CheckInteract();
        }
        private void CheckInteract()
        {
            if (CurrentOption == null)
            {
                return;
            }
            if (IsCheckInteractRunning)
            {
                return;
            }
            IsCheckInteractRunning = true;
            bool isSuccess = false;
            int retryCount = 0;
            string errorMessage = null;
            Task.Run(async () =>
            {
                using (LindgeConsole.Debug.StartTimer("查询互动状态信息", true))
                {
                    // Makes up to five attempts with no delay between them: retryCount is 0 to 4
                    // when compared, and the sixth comparison fails. An exception from RunInteract
                    // also counts as a failed attempt and repeats the request.
                    while (!isSuccess && retryCount++ < 5)
                    {
                        try
                        {
                            var result = await HttpClient.GetAsync<InteractDataOutput>(CurrentOption.UrlRefreshInteractState);
                            RunInteract(result);
                            isSuccess = true;
                        }
                        catch (System.Exception ex)
                        {
                            errorMessage = ex.Message;
                        }
                    }
                    // Only the last attempt's error message is reported.
                    if (!isSuccess)
                    {
                        OnError?.Invoke(errorMessage);
                    }
                    IsCheckInteractRunning = false;
                }
            });
        }
        private void RunInteract(InteractDataOutput data)
        {
            if ( data==null )
            {
                return;
            }
            // An inactive lesson ends the class even if no Over message arrived.
            if ( !data.IsActive )
            {
                ClassEnd();
                return;
            }

            if ( data.NeedInteract )
            {
                RunInteractMiniapp(data.InteractiveInfo);
            }
            else if ( LastInteractInfoRunning != null )
            {
                LastInteractInfoRunning = null;
                ClearAllInteractMiniapp();
            }
        }
        private void RunInteractMiniapp(InteractDataOutput.InteractiveInfoOutput interactInfo)
        {
            if (CurrentOption == null || CurrentOption.ClassroomMiniapps == null)
            {
                return;
            }
            if (interactInfo == null )
            {
                LindgeConsole.WriteLine("RunInteractMiniapp Error: {0}", "错误的互动信息");
                return;
            }
            // The same interaction id reported by a later poll does not open a second miniapp.
            if (LastInteractInfoRunning != null && LastInteractInfoRunning.Id == interactInfo.Id)
            {
                return;
            }

            // The interaction type must be a key in the option's type-to-miniapp map. Unknown
            // types are logged and skipped.
            if (!CurrentOption.ClassroomMiniapps.ContainsKey(interactInfo.Type))
            {
                LindgeConsole.WriteLine("RunInteractMiniapp Error 错误的互动类型: {0}", interactInfo.Type);
                return;
            }
            var miniappName = CurrentOption.ClassroomMiniapps[interactInfo.Type];
            // Recorded before launching, so the next poll with the same id is skipped. The launch
            // URI uses the mapped miniapp name with the interaction id and the lesson id as query
            // values.
            LastInteractInfoRunning = interactInfo;
            var uri = $"miniapp://{miniappName}?id={interactInfo.Id}&lesson={CurrentOption.LessonId}";
            LindgeConsole.WriteLine("RunInteractMiniapp OpenMiniapp 启动小程序: {0}", uri);
            UriResolveService.Resolve(uri);
        }

        private void ClearAllInteractMiniapp()
        {
            if (CurrentOption == null || CurrentOption.ClassroomMiniapps == null)
            {
                return;
            }
            foreach (var miniappName in CurrentOption.ClassroomMiniapps.Values)
            {
                // ToList copies the contexts before any Close call runs.
                var miniappContexts = MiniappManager.GetAll(miniappName).ToList();
                foreach (var miniappContext in miniappContexts)
                {
                    try
                    {
                        // A failing close is logged, and the loop moves on to the next context.
                        miniappContext.Close();
                    }
                    catch (System.Exception ex)
                    {
                        LindgeConsole.WriteLine("ClearAllInteract Error: {0}", ex.Message);
                    }
                }
            }
        }

        private void ClassEnd()
        {
            // CurrentOption is cleared at the end, so a second ClassEnd does nothing. For example,
            // LeaveLesson after an Over message is a no-op.
            if (CurrentOption == null)
            {
                return;
            }
            UserDataStorageService.Remove(StorageKey_LastJoinClassroomLessonId);
            try
            {
                // Miniapps receive the LessonEnd app event, with the current options as content,
                // before anything is closed.
                MiniappManager.SendAppEventMessage(EventKey_LessonEnd, CurrentOption);

                StopScreenProjection();

                var classroomLinkService = DependencyResolver.Resolve<IClassroomLinkService>();
                classroomLinkService?.StopLink();

                // Needs CurrentOption, which is why CurrentOption is cleared only after this
                // block.
                ClearAllInteractMiniapp();

                //关闭学生资料
                var miniappContexts = MiniappManager.GetAll("student-class-material").ToList();
                foreach ( var miniappContext in miniappContexts)
                {
                    try
                    {
                        miniappContext.Close();
                    }
                    catch ( System.Exception ex)
                    {
                        LindgeConsole.WriteLine("ClassEnd Clear student-class-material Miniapp Error: {0}", ex.Message);
                    }
                }

            }
            catch (System.Exception ex)
            {
                // A failure anywhere in the block skips its remaining steps, but the lesson state
                // below is still reset.
                LindgeConsole.WriteLine("ClassEnd Error: {0}", ex.Message);
            }

            CurrentOption = null;
            OnError = null;
            LastInteractInfoRunning = null;
        }

        /// <summary>
        /// 停止投屏
        /// </summary>
        private void StopScreenProjection()
        {
            // Reaches the inner screen share service through the scope service. A null result at
            // either level makes this a no-op.
            var screenShareScopeService = DependencyResolver.Resolve<IScreenShareScopeService>();
            screenShareScopeService?.ScreenShareService?.Stop();
        }
    }
}
