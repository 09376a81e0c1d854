/*
 * Test base that builds, for each test instance, the services of the example host over a private
 * copy of the sample data. The constructor copies the SampleData tree beside the test assembly
 * into a new temporary folder, then Start creates the container from that copy's settings and
 * saves the sample profile. The helpers resolve services, read stored experiments, import files,
 * write changed sample runs, and wait for asynchronous jobs by handle. Dispose removes the folder
 * again.
 */
namespace Ident.ResultExplorer.Tests
{
    using System;
    using System.IO;
    using System.Threading;
    using Ident.Infrastructure;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Services;
    using Ident.ObjectModel.Experiments;
    using Ident.ObjectModel.Profiles.Assay;
    using Ident.ResultExplorer.Events.ExperimentImport;
    using Ident.ResultExplorer.Services.ExperimentImport;
    using Ident.ResultExplorer.TransferObjects;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using ResultExplorerHost;
    using Unity;
    using Xunit;

    /// <summary>
    /// The services as the example host sets them up (Program.CreateContainer with the sample
    /// settings, copied with the sample input into a temporary folder), the sample assay profile
    /// loaded as the host loads profiles.
    /// </summary>
    public abstract class HostTestBase : IDisposable
    {
        protected const string RunA = "Run_2024-05-14_A";
        protected const string RunB = "Run_2024-05-15_B";

        /// <summary>
        /// A new GUID per instance gives each test its own folder. xUnit creates a new instance for
        /// every fact.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "rx-tests-" + Guid.NewGuid().ToString("N"));

        protected HostTestBase()
        {
            // CodeBase is a URI, and LocalPath turns it into the folder path of the test assembly.
            var sampleData = Path.Combine(Path.GetDirectoryName(new Uri(typeof(HostTestBase).Assembly.CodeBase).LocalPath), "SampleData");
            foreach (var file in Directory.GetFiles(sampleData, "*", SearchOption.AllDirectories))
            {
                // The relative part keeps its leading separator, so plain concatenation rebuilds
                // the same subfolder layout under Folder.
                var copy = this.Folder + file.Substring(sampleData.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }

            // Start runs after the copy, because it reads the settings and the profile from the
            // copied files.
            this.Start();
        }

        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// The interval runs from the first of May to the last second of its last day, so runs on
        /// any time of that day are included.
        /// </summary>
        protected static AssayFilterTO MayFilter() => new AssayFilterTO { ApplicationMode = ApplicationModes.Closed, DateFrom = new DateTime(2024, 5, 1), DateTo = new DateTime(2024, 5, 31, 23, 59, 59) };

        /// <summary>
        /// Sets up the services from the settings file, with an empty store but for the profile.
        /// </summary>
        protected void Start()
        {
            // The settings are read from the copy, so the services work inside this test's folder.
            this.Container = Program.CreateContainer(new HostSettings(this.Sample("host-settings.txt")));
            this.Resolve<IAssayProfileRepository>().SaveOrUpdate(this.Resolve<IXmlSerializationService>().Deserialize<AssayProfile>(this.Sample("RespiPanel.profile.xml"), false, false));
        }

        protected string Sample(string name) => Path.Combine(this.Folder, name);

        protected T Resolve<T>() => this.Container.Resolve<T>();

        protected Experiment Stored(string name) => this.Resolve<IExperimentRepository>().GetByName(name);

        /// <summary>
        /// The import completes asynchronously, and the call returns only after its completed event
        /// has arrived.
        /// </summary>
        protected ExperimentImportCompletedArgs Import(string path) => this.Run<ExperimentImportCompletedEvent, ExperimentImportCompletedArgs>(h => this.Resolve<IExperimentImportService>().ImportExperimentAsync(h, path));

        /// <summary>
        /// Writes a sample experiment file, changed, as a new file and gives its path.
        /// </summary>
        protected string Variant(string sampleRun, string name, Action<Experiment> change)
        {
            var serialization = this.Resolve<IXmlSerializationService>();
            var experiment = serialization.Deserialize<Experiment>(this.Sample(sampleRun + ".experiment.xml"), false, false);
            // The name is set before change runs, so change can still override it.
            experiment.Name = name;
            change(experiment);
            // The result is written beside the samples as name.experiment.xml, the same naming
            // that Sample lookups of runs use.
            serialization.Serialize(experiment, this.Sample(name + ".experiment.xml"), true);
            return this.Sample(name + ".experiment.xml");
        }

        /// <summary>
        /// Starts an asynchronous job and gives the completed event of its handle (subscribed before the start).
        /// </summary>
        protected TArgs Run<TEvent, TArgs>(Action<ServiceHandle> start)
            where TEvent : AsyncServiceCompletedEvent<TArgs>, new()
            where TArgs : AsyncServiceCompletedArgs
        {
            var handle = new ServiceHandle();
            TArgs result = null;
            using (var done = new ManualResetEvent(false))
            {
                var completed = this.Resolve<IEventAggregator>().GetEvent<TEvent>();
                Action<TArgs> onCompleted = args => { result = args; done.Set(); };
                // The subscription is made before the job starts, so even a job that completes at
                // once is caught. Passing true keeps a strong reference to the local lambda, so it
                // cannot be collected before the event. The filter passes only the event of this
                // handle.
                completed.Subscribe(onCompleted, ThreadOption.PublisherThread, true, args => args.Handle == handle);
                start(handle);
                // The wait ends after 60 s at most and then fails the test with the event's type
                // name.
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), typeof(TEvent).Name + " did not come");
                completed.Unsubscribe(onCompleted);
                return result;
            }
        }

        public virtual void Dispose()
        {
            // The whole temporary folder goes, with the copied samples, the variants and the
            // exports.
            Directory.Delete(this.Folder, true);
        }
    }
}
