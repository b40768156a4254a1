using AutoMapper;

namespace Tallara.Mobile.Core.ObjectMapping
{
    /// <summary>
    /// Base of the mapping profiles that AutoMapperObjectMapper loads.
    /// </summary>
    public abstract class ProfileBase : Profile
    {
    }
}
