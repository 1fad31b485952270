/*
 * Contract with one method that returns a program version as a string.
 */
namespace Shared.AppModel.Interface
{
    public interface IVersionHelper
    {
        string GetProgramVersion();
    }
}
