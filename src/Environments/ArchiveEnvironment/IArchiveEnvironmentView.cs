namespace Ident.ResultExplorer.Environments.ArchiveEnvironment
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view of the Archive environment.
    /// </summary>
    public interface IArchiveEnvironmentView : IView
    {
    }
}
