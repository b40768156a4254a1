/*
 * Contract for mapping a source object to type TDestination.
 */
namespace Tallara.Mobile.Core.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TDestination>(object source);
    }
}
