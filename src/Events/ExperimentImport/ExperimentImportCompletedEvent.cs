/*
 * Binds the framework's async completed event to ExperimentImportCompletedArgs, adding no members
 * of its own.
 */
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.ResultExplorer.Events.ExperimentImport
{
    public class ExperimentImportCompletedEvent : AsyncServiceCompletedEvent<ExperimentImportCompletedArgs>
    {
    }
}
