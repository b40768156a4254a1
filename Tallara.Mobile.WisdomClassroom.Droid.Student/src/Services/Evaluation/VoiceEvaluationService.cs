/*
 * Queues evaluation requests and feeds them one at a time to a lazily created
 * VoiceEvaluationEngine. A request stays at the head of the list while it runs. The engine's
 * completion callback notifies the request, removes it and starts the next one. Dispose empties
 * the queue and tears the engine down, and the next StartEval creates a new engine.
 */
using System;
using System.Linq;
using System.Collections.Generic;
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
    /// 评测服务
    /// </summary>
    public class VoiceEvaluationService : IVoiceEvaluationService, ISingletonDependency
    {
        public VoiceEvaluationService(Context appContext)
        {
            AppContext = appContext;
        }

        /// <summary>
        /// 全局的应用上下文
        /// </summary>
        private Context AppContext;

        /// <summary>
        /// 评测引擎对象
        /// </summary>
        private VoiceEvaluationEngine EvaluationEngine;

        /// <summary>
        /// 评测请求队列
        /// </summary>
        private List<VoiceEvalRequestItemWrap> VoiceEvalRequestQueue = new List<VoiceEvalRequestItemWrap>();

        public void Dispose()
        {
            VoiceEvalRequestQueue.Clear();
            if (EvaluationEngine != null)
            {
                EvaluationEngine.DestroyEngineCore();
                EvaluationEngine.Dispose();
                EvaluationEngine = null;
            }
        }

        public void StartEval(VoiceEvalRequestItem item)
        {
            // The engine is created on first use and again after Dispose.
            if (EvaluationEngine == null)
            {
                EvaluationEngine = new VoiceEvaluationEngine(AppContext, EvalCompleted);
                EvaluationEngine.CreateEngineCore();
            }

            // Example: calling StartEval with A, B and C in quick succession gives a queue of A,
            // B, C with only A running. A's completion removes A and starts B.
            VoiceEvalRequestQueue.Add(new VoiceEvalRequestItemWrap(item));
            NextEvalItem();
        }

        private void EvalCompleted(VoiceEvalRequestItemWrap item)
        {
            if (item != null)
            {
                // Listeners are notified before the item is removed. Result may be null if the
                // engine ended without a result or an error.
                item.Request?.NotifyComplete?.Invoke(item.Result);
                if (VoiceEvalRequestQueue.Contains(item))
                {
                    VoiceEvalRequestQueue.Remove(item);
                }
            }

            // A null item still moves on, so an end reported with no current request does not
            // stall the queue.
            this.NextEvalItem();
        }

        /// <summary>
        /// 执行下一个请求
        /// </summary>
        private void NextEvalItem()
        {
            if (EvaluationEngine.IsRunning)
            {
                // 正在执行请求
                return;
            }

            // The oldest queued request is at the head, because StartEval appends and completions
            // remove.
            var item = VoiceEvalRequestQueue.FirstOrDefault();
            if (item != null)
            {
                EvaluationEngine.Start(item);
            }
        }
    }
}
