namespace Tallara.Mobile.ViewModels
{
    /// <summary>
    /// 分页默认设置
    /// </summary>
    public static class PageDefaults
    {
        /// <summary>
        /// 默认搜索延迟（单位:毫秒）
        /// </summary>
        public const int SearchDelayMilliseconds = 1000;
        /// <summary>
        /// 默认页码大小
        /// </summary>
        public const int PageSize = 10;
    }
}
