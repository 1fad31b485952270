/*
 * Covariant contract for producing a decoded configuration value of type T.
 */
namespace Shared.Configuration.Interface
{
    public interface IConfigDecoder<out T>
    {
        T Decode();
    }
}
