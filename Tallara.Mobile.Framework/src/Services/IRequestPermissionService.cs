using Tallara.Mobile.Core.Dependency;
using System;
using System.Threading.Tasks;
using static Xamarin.Essentials.Permissions;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 请求手机权限服务
    /// </summary>
    public interface IRequestPermissionService : ISingletonDependency
    {
        /// <summary>
        /// 启动指定功能
        /// </summary>
        /// <typeparam name="TPermission"></typeparam>
        /// <param name="action"></param>
        /// <returns>false:启动功能失败</returns>
        bool Run<TPermission>(Action action) where TPermission : BasePermission, new();
        /// <summary>
        /// 启动指定功能
        /// </summary>
        /// <typeparam name="TPermission"></typeparam>
        /// <returns>false:启动功能失败</returns>
        Task<bool> CheckAsync<TPermission>() where TPermission : BasePermission, new();
        /// <summary>
        /// 启动指定功能
        /// </summary>
        /// <typeparam name="TPermission"></typeparam>
        /// <param name="func"></param>
        /// <returns>返回null则表示启动功能失败</returns>
        Task RunAsync<TPermission>(Func<Task> func) where TPermission : BasePermission, new();
        /// <summary>
        /// 启动指定功能
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <typeparam name="TPermission"></typeparam>
        /// <param name="func"></param>
        /// <returns>返回null则表示启动功能失败</returns>
        Task<TResult> RunResultAsync<TResult, TPermission>(Func<Task<TResult>> func) where TPermission : BasePermission, new();
        /// <summary>
        /// 启动功能
        /// </summary>
        /// <typeparam name="TPermission1"></typeparam>
        /// <typeparam name="TPermission2"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="func"></param>
        /// <returns>返回null则表示启动功能失败</returns>
        Task<TResult> RunResultAsync<TResult, TPermission1, TPermission2>(Func<Task<TResult>> func)
            where TPermission1 : BasePermission, new()
            where TPermission2 : BasePermission, new();
        /// <summary>
        /// 启动功能
        /// </summary>
        /// <typeparam name="TPermission1"></typeparam>
        /// <typeparam name="TPermission2"></typeparam>
        /// <param name="func"></param>
        /// <returns>返回null则表示启动功能失败</returns>
        Task RunAsync<TPermission1, TPermission2>(Func<Task> func)
            where TPermission1 : BasePermission, new()
            where TPermission2 : BasePermission, new();
    }
}
