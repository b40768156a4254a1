namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 用户数据存储
    /// </summary>
    public interface IUserDataStorageService
    {
        /// <summary>
        /// 删除全部数据
        /// </summary>
        void RemoveAll();
        /// <summary>
        /// 删除指定key数据
        /// </summary>
        /// <param name="key"></param>
        void Remove(string key);
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        void Set(string key, string value);
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        string Get(string key);
    }
}
