using System.Collections.Generic;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 路由表服务
    /// </summary>
    public interface IRouteTableService
    {
        /// <summary>
        /// 更新追加路由
        /// </summary>
        /// <param name="routeData">路由数据</param>
        /// <param name="blockName">配置块名称</param>
        void Update(IDictionary<string, string> routeData, string blockName = null);
        /// <summary>
        /// 获取路由规则
        /// </summary>
        /// <param name="name"></param>
        /// <param name="blockName">配置块名称</param>
        /// <returns></returns>
        string Get(string name, string blockName = null);
        /// <summary>
        /// 获取所有路由规则
        /// </summary>
        /// <param name="blockName">配置块名称</param>
        /// <returns></returns>
        IDictionary<string, string> GetAll(string blockName = null);
    }
}
