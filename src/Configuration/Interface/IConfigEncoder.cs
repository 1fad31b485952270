/*
 * Contravariant contract for writing a configuration value of type T.
 */
namespace Shared.Configuration.Interface
{
    public interface IConfigEncoder<in T>
    {
        void Encode(T data);
    }
}
