namespace Ident.ResultExplorer.Environments.ArchiveEnvironment
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view model of the Archive environment.
    /// </summary>
    public interface IArchiveEnvironmentViewModel : IViewModel
    {
    }
}
