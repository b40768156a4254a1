using AutoMapper;
using System;
using System.Linq;

namespace Tallara.Mobile.Core.ObjectMapping
{
    /// <summary>
    /// Built on the first Map, from every ProfileBase of the Tallara assemblies loaded by then, since
    /// the profile assemblies may not be loaded yet when the mapper is registered.
    /// </summary>
    public class AutoMapperObjectMapper : IObjectMapper
    {
        private readonly Lazy<IMapper> Mapper = new Lazy<IMapper>(() => new MapperConfiguration(cfg =>
        {
            var profileTypes = AppDomain.CurrentDomain.GetAssemblies()
                .Where(m => m.FullName.StartsWith("Tallara"))
                .SelectMany(m => m.GetTypes())
                .Where(m => typeof(ProfileBase).IsAssignableFrom(m) && !m.IsAbstract);
            foreach (var profileType in profileTypes)
            {
                cfg.AddProfile(profileType);
            }
        }).CreateMapper());

        public TDestination Map<TDestination>(object source)
        {
            return Mapper.Value.Map<TDestination>(source);
        }
    }
}
