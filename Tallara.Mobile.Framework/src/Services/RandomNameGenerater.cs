using System;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// A random display name, e.g. "学生4821".
    /// </summary>
    public class RandomNameGenerater : IRandomNameGenerater
    {
        private static readonly Random Random = new Random();

        public string Get()
        {
            return $"学生{Random.Next(1000, 10000)}";
        }
    }
}
