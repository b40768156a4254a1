namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 随机名称生成器
    /// </summary>
    public interface IRandomNameGenerater
    {
        /// <summary>
        /// 获取生成的名字
        /// </summary>
        string Get();
    }
}
