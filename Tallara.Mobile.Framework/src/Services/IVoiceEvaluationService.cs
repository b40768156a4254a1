using Tallara.Mobile.Core.Dependency;
using System;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 语音测评服务
    /// </summary>
    public interface IVoiceEvaluationService : ISingletonDependency, IDisposable
    {
        /// <summary>
        /// 开始测评
        /// </summary>
        /// <param name="item"></param>
        void StartEval(VoiceEvalRequestItem item);
    }
    /// <summary>
    /// 测评提供方式
    /// </summary>
    public enum VoiceEvalProvideType
    {
        /// <summary>
        /// 自动
        /// </summary>
        Auto,
        /// <summary>
        /// 强制使用云测评
        /// </summary>
        Cloud,
        /// <summary>
        /// 强制使用本地测评
        /// </summary>
        Native
    }
}
