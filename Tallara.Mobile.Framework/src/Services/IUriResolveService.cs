using Tallara.Mobile.Core.Dependency;
using System;
using System.Collections.Generic;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// Uri解析服务
    /// </summary>
    public interface IUriResolveService : ISingletonDependency
    {
        /// <summary>
        /// Uri解析器模块注册
        /// </summary>
        /// <param name="module"></param>
        void RegisterModule(IUriResolveModule module);
        /// <summary>
        /// Uri解析器模块取消注册
        /// </summary>
        /// <param name="module"></param>
        void UnregisterModule(IUriResolveModule module);
        /// <summary>
        /// 获取已注册的解析器
        /// </summary>
        /// <param name="scheme"></param>
        /// <returns></returns>
        IEnumerable<IUriResolveModule> GetModules(string scheme);
        /// <summary>
        /// 解析Url
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        bool Resolve(Uri uri);
        /// <summary>
        /// 解析url同上,只是参数类型为string
        /// </summary>
        /// <param name="uriStr"></param>
        /// <returns></returns>
        bool Resolve(string uriStr);
    }

    /// <summary>
    /// Uri解析模块
    /// </summary>
    public interface IUriResolveModule
    {
        /// <summary>
        /// 当前解析器处理的Uri Scheme。如http
        /// </summary>
        string Scheme { get; }
        /// <summary>
        /// 当前解析器是否可以处理指定的Uri
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        bool CanResolve(Uri uri);
        /// <summary>
        /// 解析指定的Uri
        /// </summary>
        /// <param name="uri"></param>
        void Resolve(Uri uri);
    }
}
