/*
 * Drives a single SingEngine instance through one evaluation at a time and reports each finished
 * request through the callback given at construction. CreateEngineCore must run before Start;
 * otherwise Start returns without doing anything. Start records the request as current. The engine
 * then calls OnResult with the result JSON and OnEnd when it finishes. EvalEnd clears the current
 * request before invoking the callback, so the callback may start the next one.
 */
using System;
using Java.Lang;
using Org.Json;
using Android.Content;
using Com.XS;
using Com.Constraint;
using Com.XS.Impl;
using Tallara.Mobile.Services;
using Tallara.Mobile.Core.Dependency;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.Evaluation
{
    /// <summary>
    /// 评测引擎
    /// </summary>
    public class VoiceEvaluationEngine : Java.Lang.Object, IResultListener
    {
        /// <summary>
        /// 全局的应用上下文
        /// </summary>
        private Context AppContext;

        /// <summary>
        /// 评测引擎实例
        /// </summary>
        private SingEngine EvalSingEngine;

        /// <summary>
        /// 评测回调
        /// </summary>
        private Action<VoiceEvalRequestItemWrap> EvalCompletedCallback;

        /// <summary>
        /// 构造实例
        /// </summary>
        /// <param name="appContext">全局的应用上下文</param>
        public VoiceEvaluationEngine(Context appContext, Action<VoiceEvalRequestItemWrap> evalCompletedCallback)
        {
            // The callback receives the finished wrapper, or null when the engine ends while no
            // request is current.
            AppContext = appContext;
            this.EvalCompletedCallback = evalCompletedCallback;
        }

        /// <summary>
        /// 初始化评测引擎
        /// </summary>
        public void CreateEngineCore()
        {
            // Calling this again while an engine exists keeps the existing engine and its
            // settings.
            if (EvalSingEngine != null)
                return;

            EvalSingEngine = SingEngine.NewInstance(AppContext);
            EvalSingEngine.SetListener(this);
            EvalSingEngine.SetAudioType(AudioTypeEnum.Wav);
            // This server type is only a default; Start sets it again for Auto, Cloud and Native
            // requests.
            EvalSingEngine.SetServerType(CoreProvideTypeEnum.Native);
            EvalSingEngine.DisableVolume();
            EvalSingEngine.SetOpenVad(false, null);
            EvalSingEngine.SetEnableContonative(1);
            EvalSingEngine.SetServerAPI(EvaluationEngineConsts.VoiceEvaluationEngineCloudServer);
            EvalSingEngine.SetServerTimeout(EvaluationEngineConsts.VoiceEvaluationEngineCloudServerTimeout);
            EvalSingEngine.SetConnectTimeout(EvaluationEngineConsts.VoiceEvaluationEngineCloudConnectTimeout);
            EvalSingEngine.SetOffLineSource(OffLineSourceEnum.SourceBotn);
            // The init JSON is built from the app key and secret after the other settings. It is
            // applied before CreateEngine, which runs last.
            var json = EvalSingEngine.BuildInitJson(EvaluationEngineConsts.VoiceEvaluationEngineAppKey, EvaluationEngineConsts.VoiceEvaluationEngineSecretKey);
            EvalSingEngine.SetNewCfg(json);
            EvalSingEngine.SetLogLevel(0);
            EvalSingEngine.CreateEngine();
        }

        /// <summary>
        /// 销毁引擎
        /// </summary>
        public void DestroyEngineCore()
        {
            if (EvalSingEngine != null)
            {
                // A running evaluation is cancelled before the engine is deleted. Clearing the
                // field lets CreateEngineCore build a new engine.
                EvalSingEngine.Cancel();
                EvalSingEngine.Delete();
                EvalSingEngine = null;
            }
        }

        /// <summary>
        /// 获取 当前执行的评测请求
        /// </summary>
        public VoiceEvalRequestItemWrap CurrentVoiceEvalRequestItem { get; private set; }

        public bool IsRunning
        {
            get
            {
                // True from the hand-off in Start until EvalEnd clears the current request.
                return CurrentVoiceEvalRequestItem != null;
            }
        }

        public void Start(VoiceEvalRequestItemWrap item)
        {
            // A missing engine drops the call without touching the item, and so does a busy one;
            // VoiceEvaluationService keeps such an item queued.
            if (EvalSingEngine == null)
                return;

            if (CurrentVoiceEvalRequestItem != null)
            {
                // 正在进行评测中
                return;
            }

            // Set before the try, so that a failure below still leaves a current item for OnEnd to
            // mark and hand back.
            CurrentVoiceEvalRequestItem = item;

            try
            {
                var startParam = EvalSingEngine.BuildStartJson("guest", item.GetEvalRequestParam());
                // Any other provider value keeps the server type from the previous request or from
                // CreateEngineCore.
                switch (item.Request.ProvideType)
                {
                    case VoiceEvalProvideType.Auto:
                        EvalSingEngine.SetServerType(CoreProvideTypeEnum.Auto);
                        break;
                    case VoiceEvalProvideType.Cloud:
                        EvalSingEngine.SetServerType(CoreProvideTypeEnum.Cloud);
                        break;
                    case VoiceEvalProvideType.Native:
                        EvalSingEngine.SetServerType(CoreProvideTypeEnum.Native);
                        break;
                }
                EvalSingEngine.SetStartCfg(startParam);
                EvalSingEngine.StartWithPCM(item.Request.VoiceFilePath);
            }
            catch (System.Exception exp)
            {
                // Example: a malformed EvalParamJsonString gives a result with IsSuccess false,
                // ErrorCode -1 and the exception message, and the callback still runs.
                OnEnd(-1, exp.Message);
            }
        }

        private void EvalEnd()
        {
            if (CurrentVoiceEvalRequestItem != null)
            {
                // The item is cleared before the callback, so IsRunning is already false when the
                // service looks for the next request.
                var item = CurrentVoiceEvalRequestItem;
                CurrentVoiceEvalRequestItem = null;
                this.EvalCompletedCallback?.Invoke(item);
            }
            else
            {
                this.EvalCompletedCallback?.Invoke(null);
            }
        }

        /// <summary>
        /// This and the other empty listener callbacks are required by IResultListener and do
        /// nothing here.
        /// </summary>
        public void OnBackVadTimeOut()
        {
        }

        public void OnBegin()
        {
        }

        public void OnResult(JSONObject jsonObject)
        {
            if (CurrentVoiceEvalRequestItem != null)
            {
                // Stores the raw result JSON as a success; a later OnEnd with code 0 keeps it.
                CurrentVoiceEvalRequestItem.Result = new VoiceEvalResult()
                {
                    DataJsonString = jsonObject.ToString(),
                    IsSuccess = true
                };
            }
        }

        public void OnEnd(int code, string msg)
        {
            // A nonzero code replaces any stored result with an error. With code 0, Result stays
            // whatever OnResult set, which is null if no result arrived.
            if (code != 0)
            {
                if (CurrentVoiceEvalRequestItem != null)
                {
                    CurrentVoiceEvalRequestItem.Result = new VoiceEvalResult()
                    {
                        ErrorCode = code,
                        ErrorMessage = msg,
                        IsSuccess = false
                    };
                }
            }

            EvalEnd();
        }

        public void OnFrontVadTimeOut()
        {
        }

        public void OnPlayCompeleted()
        {
        }

        public void OnReady()
        {
        }

        public void OnRecordingBuffer(byte[] p0, int p1)
        {
        }

        public void OnRecordLengthOut()
        {
        }

        public void OnRecordStop()
        {
        }

        public void OnUpdateVolume(int p0)
        {
        }
    }
}
