// Stand-in for the application framework's empty command argument (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Presentation.Commands
{
    /// <summary>
    /// The argument type of commands that take no argument.
    /// </summary>
    public sealed class EmptyCommandArgument
    {
    }
}
