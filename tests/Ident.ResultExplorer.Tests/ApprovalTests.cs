namespace Ident.ResultExplorer.Tests
{
    using System.Linq;
    using Ident.Infrastructure;
    using Ident.Infrastructure.Environments;
    using Ident.ResultExplorer.Dialogs;
    using Ident.ResultExplorer.Services;
    using Microsoft.Practices.Composite.Regions;
    using Xunit;

    /// <summary>
    /// Opening a listed assay for approval: its experiment and profile through IApprovalController,
    /// and the selected assay tab that loads them.
    /// </summary>
    public class ApprovalTests : HostTestBase
    {
        [Fact]
        public void OpensTheExperimentAndProfileOfAListedAssay()
        {
            this.Import(this.Sample(RunA + ".experiment.xml"));
            this.Import(this.Sample(RunB + ".experiment.xml"));
            var retrieval = this.Resolve<IAssayRetrievalController>();
            retrieval.SetAssayFilterOptions(MayFilter(), Environmental.Released);
            var listed = retrieval.RetrieveReleasedAssays(ApplicationModes.Closed, out _).Concat(retrieval.RetrieveUnreleasedAssays(ApplicationModes.Closed, out _)).ToDictionary(a => a.ExperimentName);
            var approval = this.Resolve<IApprovalController>();

            var experiment = approval.GetExperimentOfAssayTO(listed[RunA]);

            Assert.Same(this.Stored(RunA), experiment);
            Assert.True(approval.DoesAssayProfileMatchExperiment(listed[RunA], experiment));
            Assert.False(approval.DoesAssayProfileMatchExperiment(listed[RunB], experiment));
            var profile = approval.GetAssayProfileOfAssayTO(listed[RunA], experiment);
            Assert.Equal(experiment.Assays[0].AssayProfileKey, profile.AssayProfileKey);
            Assert.Equal(new[] { "95 C 10 min", "40 x (95 C 15 s, 60 C 60 s)" }, profile.RunProfile.Steps);

            // The assay tab of run B in the approval list loads the same and hands it to the plug-in's view model.
            var tab = this.Resolve<SelectedAssayTabViewModel>();
            tab.Initialize(listed[RunB], Environmental.Unreleased);
            tab.Reset(); // before the plug-in's view model is there
            tab.Prepare(new RegionManager(), "SelectedAssayRegion", true);
            tab.Activate();

            Assert.Same(this.Stored(RunB), tab.Experiment);
            Assert.Equal(profile.RunProfile.Steps, tab.Experiment.MergedRunProfile.Steps);
        }
    }
}
