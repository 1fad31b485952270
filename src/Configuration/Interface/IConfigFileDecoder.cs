/*
 * Decoder contract that also exposes the path of the file to decode.
 */
namespace Shared.Configuration.Interface
{
    public interface IConfigFileDecoder<out T> : IConfigDecoder<T>
    {
        string FilePath { get; set; }
    }
}
