// The example host of the ResultExplorer module: it does the host application's part and no more.
// ResultExplorerModule.Initialize() registers the module's services and also its WPF views; WPF cannot
// load under Mono (no PresentationFramework: the whole method fails there). So this program repeats
// Initialize's registrations of the services and of the view models that the list job runs through
// (same interfaces, classes and lifetimes), and registers no view. The one view model that Mono cannot
// load, AssayFilterResultViewModel (its fields and signatures use WPF types), gets a placeholder: the
// list job prints the result event that it would receive.
// Start: mono ResultExplorerHost.exe <settings file> <job> [arguments] [<job> [arguments]] ...
namespace ResultExplorerHost
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using CommonServiceLocator;
    using HostStandIns;
    using Ident.Infrastructure;
    using Ident.Infrastructure.Environments;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Interfaces.Plugins;
    using Ident.Infrastructure.Interfaces.ReportGenerator;
    using Ident.Infrastructure.Interfaces.RexHandling;
    using Ident.Infrastructure.Services;
    using Ident.Infrastructure.Services.AssayProfiles;
    using Ident.Infrastructure.Services.ReportGenerator;
    using Ident.Infrastructure.Services.RexAndRetFileServices.RexExport;
    using Ident.Infrastructure.Services.RGAMImportExport;
    using Ident.Infrastructure.TransferObjects;
    using Ident.ObjectModel.ApplicationSettings;
    using Ident.ObjectModel.DataTypes;
    using Ident.ObjectModel.Plugin;
    using Ident.ObjectModel.Profiles.Assay;
    using Ident.PersistenceAccess.Repositories;
    using Ident.ResultExplorer.Dialogs;
    using Ident.ResultExplorer.Dialogs.Common.FilterAndResultView;
    using Ident.ResultExplorer.Dialogs.Common.FilterView;
    using Ident.ResultExplorer.Dialogs.Common.ResultView;
    using Ident.ResultExplorer.Environments.ArchiveEnvironment;
    using Ident.ResultExplorer.Events;
    using Ident.ResultExplorer.Events.ExperimentExport;
    using Ident.ResultExplorer.Events.ExperimentImport;
    using Ident.ResultExplorer.Events.SettingsExport;
    using Ident.ResultExplorer.Events.SupportPackage;
    using Ident.ResultExplorer.Resources;
    using Ident.ResultExplorer.Services;
    using Ident.ResultExplorer.Services.ExperimentExport;
    using Ident.ResultExplorer.Services.ExperimentImport;
    using Ident.ResultExplorer.Services.SettingsExport;
    using Ident.ResultExplorer.Services.SupportPackage;
    using Ident.ResultExplorer.TransferObjects;
    using Ionic.Zip;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Settings;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.GalteLin.Model;
    using Ralsatra.GalteLin.Services;
    using Unity;
    using Unity.Lifetime;

    /// <summary>
    /// Main builds the container once and then runs each job through Run. All jobs share the static
    /// container and listedAssays, so a show or lock job sees only what an earlier list job of the
    /// same command line stored.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Main splits the command line on these words. Any argument equal to one of them starts a
        /// new job, so a job's own arguments can never be one of these words. With "s.txt import
        /// a.xml list released - -", import gets [a.xml] and list gets [released, -, -].
        /// </summary>
        private static readonly string[] JobNames = { "load-profiles", "import", "list", "show", "lock", "export", "export-settings", "support-package" };
        /// <summary>
        /// Each RunAsync wait uses this limit. A completed event that does not arrive within two
        /// minutes ends the job with a TimeoutException, which Main reports as a failed job.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromMinutes(2);
        /// <summary>
        /// CreateContainer sets this field. Every job resolves from it, so CreateContainer has to
        /// run before the first Run.
        /// </summary>
        private static IUnityContainer container;
        /// <summary>
        /// Only a successful List replaces this list. It starts empty, so a show or lock job with
        /// no list before it throws ArgumentException in Listed.
        /// </summary>
        private static IList<AssayTO> listedAssays = new List<AssayTO>();

        /// <summary>
        /// Returns 2 with no arguments at all, 1 when any job threw, and 0 otherwise. Exceptions
        /// from the settings file or CreateContainer (a missing key, an unparsable number) are not
        /// caught here and leave Main.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: ResultExplorerHost.exe <settings file> <job> [arguments] ... with jobs: load-profiles <file>..., import <file>...,"
                    + " list released|unreleased <from yyyy-MM-dd> <to yyyy-MM-dd> [assays=|status=|release=|experiment=|samples=|operator=|cycler=<a,b>]...,"
                    + " show <experiment> <assay> (of the last list), lock <experiment> <assay> <user> (of the last list), export <export type> <target> <experiment>..., export-settings <file>, support-package <experiment> <assay>");
                return 2;
            }

            // args[0] is always the settings file. With no further argument the loop below runs
            // zero times and Main returns 0.
            CreateContainer(new HostSettings(args[0]));
            var failed = false;
            // The increment happens inside the loop, so each argument is consumed exactly once,
            // either as a job or as one of its arguments.
            for (var i = 1; i < args.Length;)
            {
                var job = args[i];
                // TakeWhile stops at the first known job name, so an unknown word becomes an
                // argument of the job before it. Only the word at position i is taken as a job
                // unchecked, and Run rejects it if it is unknown.
                var arguments = args.Skip(i + 1).TakeWhile(a => !JobNames.Contains(a)).ToArray();
                i += 1 + arguments.Length;
                Console.WriteLine("== " + job + " " + string.Join(" ", arguments));
                try
                {
                    Run(job, arguments);
                }
                catch (Exception ex)
                {
                    // One failing job does not stop the later ones. The flag only decides the exit
                    // code.
                    failed = true;
                    Console.WriteLine("failed: " + ex.Message);
                }
            }

            return failed ? 1 : 0;
        }

        /// <summary>
        /// Sets up the container that the jobs then run on.
        /// </summary>
        public static IUnityContainer CreateContainer(HostSettings settings)
        {
            // The container goes into the static field and into the local c. The service locator's
            // lambda later captures c.
            var c = container = new UnityContainer();

            // The framework's replacements.
            GlobalApplicationSettings.LogDirectoryPath = settings.PathOf("logFolder");
            // The logger facade registered next is built from these two global values, so they
            // have to be set before it is created.
            GlobalApplicationSettings.LogFileNamePrefix = settings["logFilePrefix"];
            // This is a single aggregator instance, so the services' completed events and
            // RunAsync's subscriptions meet on the same object.
            c.RegisterInstance<IEventAggregator>(new EventAggregator());
            c.RegisterInstance<IRalsatraLoggerFacade>(new RalsatraLoggerFacade(GlobalApplicationSettings.LogDirectoryPath, GlobalApplicationSettings.LogFileNamePrefix));
            // One dispatcher object is registered under both dispatcher interfaces.
            var dispatcher = new CallingThreadDispatcher();
            c.RegisterInstance<IDispatcher>(dispatcher);
            c.RegisterInstance<IComponentDispatcher>(dispatcher);
            // With no lifetime manager, Unity creates a new factory on each resolve. Every job's
            // Create call therefore goes through a fresh factory.
            c.RegisterType<IUnitOfWorkFactory, UnitOfWorkFactory>();

            // The host's stand-ins (stubs/HostStandIns).
            var mode = new[] { ApplicationModes.Closed, ApplicationModes.UserDefinedTest }.First(m => m.Name == settings["applicationMode"]);
            // applicationMode must equal the Name of one of the two modes above exactly, or First
            // throws InvalidOperationException. Permissions are split on commas without trimming.
            c.RegisterInstance<ISessionController>(new SessionController(settings["signedInUser"], mode, settings["permissions"].Split(',')));
            // Each user= line is "user,first,last", e.g. "u1,A,B". Parts after the third are
            // ignored. Fewer than three parts throws IndexOutOfRangeException when ToList
            // enumerates them on the next line.
            var users = settings.All("user").Select(u => u.Split(',')).Select(u => new UserInfo { UserName = u[0], FirstName = u[1], LastName = u[2] });
            c.RegisterInstance<IUserManagementService>(new UserDirectory(users.ToList()));
            // One renderer object serves both the renderer and the report helper interfaces.
            var renderer = new ReportRenderer();
            c.RegisterInstance<IReportRenderer>(renderer);
            c.RegisterInstance<IReportHelperService>(renderer);
            // pluginVersion "1.2.3" gives [1, 2, 3] for major, minor and maintenance. A non-number
            // throws FormatException, and fewer than three parts throws IndexOutOfRangeException.
            var version = settings["pluginVersion"].Split('.').Select(int.Parse).ToArray();
            var pluginKey = new PluginKey { Name = settings["pluginName"], Version = new RalsatraVersion { MajorVersion = version[0], MinorVersion = version[1], MaintenanceVersion = version[2] } };
            // Own reporting is on only for the exact text "yes". Any other value, including "Yes",
            // turns it off.
            var plugin = new AssayAnalysisPlugin(pluginKey, settings["pluginOwnReporting"] == "yes");

            // The application's services (infrastructure/), with the settings' passwords and limits.
            SystemConstantsService.ServiceUserName = settings["serviceUserName"];
            // These are static members, set class-wide before any instance exists. The lock
            // timeout also applies to the ObjectLockService that the Lock job creates by hand.
            SystemConstantsService.PdfUserPassword = settings["pdfUserPassword"];
            SystemConstantsService.PdfOwnerPassword = settings["pdfOwnerPassword"];
            ObjectLockService.LockTimeout = TimeSpan.FromMinutes(int.Parse(settings["lockTimeoutMinutes"]));
            // The int.Parse calls use the current culture. The minimum filter date uses the
            // invariant culture, like the dates of the list job.
            c.RegisterInstance<ISystemConstantsService>(new SystemConstantsService
            {
                SupportPackagePassword = settings["supportPackagePassword"],
                GetAssaysForApprovalAndArchiveMaxQuerySize = int.Parse(settings["maxAssaysPerQuery"]),
                AssaysForApprovalAndArchiveWarningQuerySize = int.Parse(settings["warnAssaysPerQuery"]),
                MaxCyclerSerialNumberLength = int.Parse(settings["maxCyclerSerialNumberLength"]),
                MaxSampleIdLength = int.Parse(settings["maxSampleIdLength"]),
                MaxNumberOfSamplesForFilter = int.Parse(settings["maxSamplesInFilter"]),
                MaxExperimentNameLength = int.Parse(settings["maxExperimentNameLength"]),
                MinFilterDate = DateTime.Parse(settings["minFilterDate"], CultureInfo.InvariantCulture),
            });
            // The store is registered as an instance under its own class, so Lock can resolve it
            // by that type. Every resolve gets the same object for the whole run.
            var store = new InMemoryStore
            {
                LocalSettings = new LocalSettings { ApplicationId = Guid.Parse(settings["applicationId"]) },
                SystemSettings = new SystemSettings { ServiceUserName = settings["serviceUserName"] },
            };
            c.RegisterInstance(store);
            // ExperimentRepository is registered under two interfaces as transient, so each
            // resolve under either interface gives a separate object.
            c.RegisterType<IExperimentRepository, ExperimentRepository>();
            c.RegisterType<IExperimentRepositoryProxy, ExperimentRepository>();
            c.RegisterType<IExperimentHeaderRepository, ExperimentHeaderRepository>();
            c.RegisterType<IAssayProfileRepository, AssayProfileRepository>();
            c.RegisterType<IAuditTrailRepository, AuditTrailRepository>();
            c.RegisterType<ILocalSettingsRepository, LocalSettingsRepository>();
            c.RegisterType<ISystemSettingsRepository, SystemSettingsRepository>();
            c.RegisterType<IXmlSerializationService, XmlSerializationService>();
            c.RegisterType<IIdentAuditTrailLogger, IdentAuditTrailLogger>();
            c.RegisterType<IApplicationIdService, ApplicationIdService>();
            c.RegisterType<IActivationStatusService, ActivationStatusService>();
            c.RegisterType<IRunProfileCompatibilityCheckService, RunProfileCompatibilityCheckService>();
            // A container-controlled lifetime keeps one instance per container. A resolve from
            // ListThroughFilter's child scope still gets the one held by this parent registration.
            c.RegisterType<IMostRecentlyUsedService, MostRecentlyUsedService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IObjectLockService, ObjectLockService>();
            c.RegisterType<IAssayProfileExportService, AssayProfileExportService>();
            c.RegisterType<IReportGenerationService, ReportGenerationService>();
            c.RegisterType<IAuditTrailReportGenerationService, AuditTrailReportGenerationService>();
            // The plug-in manager gets the container and exactly the one plug-in built from the
            // settings.
            c.RegisterInstance<IPluginManager>(new PluginManager(c, new IPlugin[] { plugin }));

            // The module's services, as ResultExplorerModule.Initialize registers them (its views left out).
            c.RegisterType<IRexFileExportService, RexFileExportService>();
            // The export service and the approval controller below are container singletons, so
            // every job that resolves them gets the same instance.
            c.RegisterType<IRGAMExperimentExportService, RGAMExperimentExportService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IRGAMExperimentSerializationService, RGAMExperimentSerializationService>();
            c.RegisterType<IApprovalController, ApprovalController>(new ContainerControlledLifetimeManager());
            c.RegisterType<IAssayRetrievalController, AssayRetrievalController>();
            c.RegisterType<ISupportPackageService, SupportPackageService>();
            c.RegisterType<ISupportPackageUtilityService, SupportPackageUtilityService>();
            c.RegisterType<IExperimentExportService, ExperimentExportService>();
            c.RegisterType<IExperimentImportService, ExperimentImportService>();
            c.RegisterType<ISettingsExportService, SettingsExportService>();
            c.RegisterType<IApprovalEnvironmentViewModel, ApprovalEnvironmentViewModel>();
            c.RegisterType<IArchiveEnvironmentViewModel, ArchiveEnvironmentViewModel>();
            c.RegisterType<IFilterAndResultViewModel, FilterAndResultViewModel>();
            c.RegisterType<IAssayFilterViewModel, AssayFilterViewModel>();
            // Any resolve of IAssayFilterResultViewModel gets the placeholder. Its Initialize does
            // nothing, and the result reaches the host only through RunAsync's event subscription.
            c.RegisterType<IAssayFilterResultViewModel, ResultListPlaceholder>();

            // The provider makes a new locator over c on each call, and the locator resolves at
            // call time, so later registrations on c are visible. Registrations made only in a
            // child scope are not, because the locator wraps c.
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(c));
            return c;
        }

        /// <summary>
        /// Arguments are taken by position. Too few (e.g. "show exp") throw
        /// IndexOutOfRangeException, which Main reports as a failed job.
        /// </summary>
        private static void Run(string job, string[] a)
        {
            switch (job)
            {
                case "load-profiles":
                    // Files are handled in order. The first one that throws ends this job, and the
                    // remaining files are skipped.
                    a.ToList().ForEach(LoadProfile);
                    break;
                case "import":
                    a.ToList().ForEach(Import);
                    break;
                case "list":
                    // Only the exact word "released" selects released assays. "unreleased" and any
                    // other word, including a misspelling, give the unreleased list.
                    List(a[0] == "released", a[1], a[2], a.Skip(3));
                    break;
                case "show":
                    Show(a[0], a[1]);
                    break;
                case "lock":
                    Lock(a[0], a[1], a[2]);
                    break;
                case "export":
                    // Enum.Parse matches the export type name case-sensitively. The target is made
                    // absolute against the current directory, not the settings file's folder.
                    Export((ExperimentExportType)Enum.Parse(typeof(ExperimentExportType), a[0]), Path.GetFullPath(a[1]), a.Skip(2));
                    break;
                case "export-settings":
                    ExportSettings(Path.GetFullPath(a[0]));
                    break;
                case "support-package":
                    SupportPackage(a[0], a[1]);
                    break;
                default:
                    throw new ArgumentException("unknown job " + job);
            }
        }

        /// <summary>
        /// The host's part: another part of the application imports assay profiles into the store.
        /// </summary>
        private static void LoadProfile(string file)
        {
            // The profile is read from the file before the unit of work opens. The save happens
            // inside the unit, which is disposed when the using block ends.
            var profile = container.Resolve<IXmlSerializationService>().Deserialize<AssayProfile>(file, false, false);
            using (container.Resolve<IUnitOfWorkFactory>().Create())
            {
                container.Resolve<IAssayProfileRepository>().SaveOrUpdate(profile);
            }

            // Printed only after the unit of work has been disposed without an exception.
            Console.WriteLine("loaded profile " + profile.AssayProfileKey + " (" + profile.ApplicationMode.Name + "), plug-in " + profile.PluginKey.Name + " " + profile.PluginKey.Version);
        }

        private static void Import(string file)
        {
            // The path is made absolute first. An import error in the result is printed, not
            // thrown, so the job still counts as successful in Main.
            var result = RunAsync<ExperimentImportCompletedEvent, ExperimentImportCompletedArgs>(h => container.Resolve<IExperimentImportService>().ImportExperimentAsync(h, Path.GetFullPath(file)));
            Console.WriteLine(result.Error == null ? "imported " + file + " as experiment " + result.ExperimentName : "not imported " + file + ": " + result.Error.Message);
        }

        /// <summary>
        /// A date yyyy-MM-dd, or "-" for none (the filter's date stays unset).
        /// </summary>
        private static DateTime? ParseDate(string text) => text == "-" ? (DateTime?)null : DateTime.Parse(text, CultureInfo.InvariantCulture);

        private static void List(bool released, string from, string to, IEnumerable<string> options)
        {
            var refusals = new List<string>();
            // refusals stays empty unless the filter screen refuses. A null result means refusal,
            // and a result with Error means the query itself failed.
            var result = ListThroughFilter(released, from, to, options, refusals);
            if (result == null)
            {
                Console.WriteLine("filter refused: " + string.Join(" | ", refusals));
                return;
            }

            if (result.Error != null)
            {
                Console.WriteLine("no assays: " + result.Error.Message);
                return;
            }

            // The stored list is replaced only here. After a refusal or an error, show and lock
            // keep using the previous list.
            listedAssays = result.AssayList;
            // WasRestricted reports that the result was cut at the maximum number of assays.
            Console.WriteLine(listedAssays.Count + " assay(s)" + (result.WasRestricted ? ", cut at the maximum number" : string.Empty));
            foreach (var assay in listedAssays)
            {
                // Status and release status go through Shown, so they print as the screens
                // translate them rather than as enum names.
                Console.WriteLine("  " + assay.ExperimentName + " / " + assay.Name + " " + assay.Version + ": status " + Shown(assay.Status) + ", release " + Shown(assay.ReleaseStatus) + ", run " + assay.RunDateString
                    + ", operator " + assay.OperatorName + " (" + assay.OperatorFullName + "), plug-in " + assay.PluginName + (assay.IsPluginOutdated ? " (outdated)" : string.Empty)
                    + (assay.IsLocked ? ", locked by " + assay.LockOwnerUserName : string.Empty));
            }
        }

        /// <summary>
        /// Lists as a user does: shows the environment (approval, or archive for released) as the
        /// host does, sets the dates (yyyy-MM-dd, "-" for none) and options on the filter screen
        /// that it shows and applies the filter. Gives the result event that the result list
        /// receives, or null, with the filter screen's messages, when the screen refuses the filter.
        /// </summary>
        public static AssayFilterResultEventArguments ListThroughFilter(bool released, string from, string to, IEnumerable<string> options, List<string> refusals)
        {
            // The child scope holds the singleton filter-screen registration. Disposing it at the
            // end gives every list call a fresh screen, while parent singletons stay shared.
            using (var scope = container.CreateChildContainer())
            {
                // One filter screen in this scope, so that the host reaches the one the environment shows.
                scope.RegisterType<IAssayFilterViewModel, AssayFilterViewModel>(new ContainerControlledLifetimeManager());
                // released selects the archive environment, otherwise the approval environment.
                // The cast to IViewModel lets both go through the same Prepare, Activate,
                // Deactivate and Release calls.
                var environment = released ? (IViewModel)scope.Resolve<IArchiveEnvironmentViewModel>() : scope.Resolve<IApprovalEnvironmentViewModel>();
                environment.Prepare(null, null, true);
                environment.Activate();
                // The cast to the concrete class reaches FilterTO, Messages and
                // ApplyFilterCommand. The scope's singleton registration makes this the screen
                // instance resolved in the scope.
                var screen = (AssayFilterViewModel)scope.Resolve<IAssayFilterViewModel>();
                var filter = screen.FilterTO;
                // "-" leaves the date null. Otherwise the local date's midnight is converted to
                // UTC.
                filter.DateFrom = ParseDate(from)?.ToUniversalTime();
                // The upper bound covers the whole day: "to" = D gives D + 1 day − 1 s, i.e. D
                // 23:59:59 local, then converted to UTC.
                filter.DateTo = ParseDate(to)?.AddDays(1).AddSeconds(-1).ToUniversalTime();
                // Each option is split at its first '=' only. An option without '=' has no
                // option[1] and throws IndexOutOfRangeException on the next line.
                foreach (var option in options.Select(o => o.Split(new[] { '=' }, 2)))
                {
                    var values = option[1].Split(',');
                    // Any option turns the advanced options on. With no options the flag is left
                    // as the screen set it.
                    filter.IsAdvancedFilterOptionsSelected = true;
                    switch (option[0])
                    {
                        case "assays":
                            filter.IsFilterAssaysSelected = true;
                            // Every assay on the screen is set: selected only if its name is among
                            // the values (exact, case-sensitive match), deselected otherwise.
                            filter.AssayInformation.ToList().ForEach(a => a.IsSelected = values.Contains(a.AssayName));
                            break;
                        case "status":
                            // The four flags are all set each time, so status=Failed,Pending
                            // selects those two and clears Successful and Imported.
                            filter.IsSuccessfulAssaysSelected = values.Contains("Successful");
                            filter.IsFailedAssaysSelected = values.Contains("Failed");
                            filter.IsPendingAssaysSelected = values.Contains("Pending");
                            filter.IsImportedAssaysSelected = values.Contains("Imported");
                            break;
                        case "release":
                            filter.ReleaseStatuses.Clear();
                            // The given values replace the release list completely. An unknown
                            // name makes Enum.Parse throw.
                            filter.ReleaseStatuses.AddRange(values.Select(v => (AssayReleaseStatus)Enum.Parse(typeof(AssayReleaseStatus), v)));
                            break;
                        case "experiment":
                            filter.IsSpecificExperimentSelected = true;
                            // experiment, operator and cycler take the whole text after '=',
                            // commas included, not the split values.
                            filter.ExperimentName = option[1];
                            break;
                        case "samples":
                            filter.IsSpecificSampleIdsSelected = true;
                            // Sample ids are joined one per line: samples=a,b gives "a\nb".
                            filter.SampleIds = string.Join("\n", values);
                            break;
                        case "operator":
                            filter.IsSpecificOperatorSelected = true;
                            filter.OperatorID = option[1];
                            break;
                        case "cycler":
                            filter.IsSpecificCyclerSelected = true;
                            filter.CyclerSerialNumber = option[1];
                            break;
                        default:
                            throw new ArgumentException("unknown filter option " + option[0]);
                    }
                }

                AssayFilterResultEventArguments result = null;
                // Only an executable command is run. Otherwise the screen's messages are collected
                // and the result stays null.
                if (screen.ApplyFilterCommand.CanExecute(null))
                {
                    var shown = released ? Environmental.Released : Environmental.Unreleased;
                    // Execute takes no service handle, so the handle RunAsync creates is ignored.
                    // The predicate instead takes the first result event for the shown
                    // environment.
                    result = RunAsync<AssayFilterResultEvent, AssayFilterResultEventArguments>(_ => screen.ApplyFilterCommand.Execute(null), args => args.Environment == shown);
                }
                else
                {
                    refusals.AddRange(screen.Messages.Select(m => m.Text));
                }

                // Both paths deactivate and release the environment before the scope is disposed.
                environment.Deactivate();
                environment.Release();
                return result;
            }
        }

        /// <summary>
        /// Looks up the last list by exact experiment and assay names and returns the first match.
        /// </summary>
        private static AssayTO Listed(string experimentName, string assayName) => listedAssays.FirstOrDefault(t => t.ExperimentName == experimentName && t.Name == assayName)
            ?? throw new ArgumentException("the last list has no assay " + assayName + " of experiment " + experimentName);

        /// <summary>
        /// The text the screens show for an enum value.
        /// </summary>
        private static string Shown<T>(T value) => new EnumTranslator<T>().Translate(value).ToString();

        private static void Show(string experimentName, string assayName)
        {
            var assayTO = Listed(experimentName, assayName);
            var approval = container.Resolve<IApprovalController>();
            // The controller is a container singleton. It loads the full experiment behind the
            // listed assay.
            var experiment = approval.GetExperimentOfAssayTO(assayTO);
            Console.WriteLine("experiment " + experiment.Name + ": operator " + experiment.OperatorName + ", cycler " + experiment.CyclerSerialNumber
                + ", run " + experiment.RunResult.StartTime.ToString("u") + " - " + experiment.RunResult.EndTime.ToString("u"));
            foreach (var assay in experiment.Assays)
            {
                Console.WriteLine("  assay " + assay.Id + " " + assay.AssayProfileKey + ": status " + Shown(assay.AnalysisResult.AssayStatus) + ", release " + Shown(assay.ReleaseStatus)
                    + ", samples " + string.Join(", ", assay.Samples.Select(s => s.SampleId + " (tube " + string.Join("/", s.TubePositions) + ")")));
            }

            // A missing matching profile is printed with the screens' label and message, not
            // thrown, so the job counts as successful.
            if (!approval.DoesAssayProfileMatchExperiment(assayTO, experiment))
            {
                Console.WriteLine(Labels.Approval_MissingAssayProfile_lbl + ": " + new RalsatraMessage(ErrorMessages.MessageKeys.Approval_NoMatchingAssayProfileForExperiment_msg).ToStringUI());
                return;
            }

            var profile = approval.GetAssayProfileOfAssayTO(assayTO, experiment);
            // Profile details print only when the profile matches. Run profile steps are joined
            // with "; ".
            Console.WriteLine("profile " + profile.AssayProfileKey + " (" + profile.ApplicationMode.Name + ", " + profile.ActivationState + "), plug-in " + profile.PluginKey.Name + " "
                + profile.PluginKey.Version + ", run profile: " + string.Join("; ", profile.RunProfile.Steps));
        }

        /// <summary>
        /// The host's part: another user's session, as another instance of the application, takes
        /// the lock on an assay of the last list, as the assay view does when it opens it.
        /// </summary>
        private static void Lock(string experimentName, string assayName, string userName)
        {
            var assayTO = Listed(experimentName, assayName);
            // The lock service is built by hand around the shared store and a session for the
            // given user. That session has the current session's mode and no permissions, so the
            // lock is taken in that user's name.
            var locks = new ObjectLockService(container.Resolve<InMemoryStore>(), new SessionController(userName, container.Resolve<ISessionController>().CurrentSession.Mode, new string[0]));
            locks.Initialize("AssaySelectorViewModel");
            // A refused lock is printed with its owner rather than thrown.
            var result = locks.TryToAcquireLockForObject(assayTO.Id);
            Console.WriteLine(result.Successful ? "locked " + experimentName + " / " + assayName + " for " + userName : "not locked: held by " + result.LockOwnerUserName);
        }

        private static void Export(ExperimentExportType type, string target, IEnumerable<string> experimentNames)
        {
            // The target is the folder or file path that the export writes to.
            var payload = new ExperimentExportPayload { SelectedExportType = type, FilePathToSaveExperiment = target };
            // Experiments are loaded and deep-cloned without persistence information while the
            // unit of work is open. The export then works on these copies after the unit is
            // disposed.
            using (container.Resolve<IUnitOfWorkFactory>().Create())
            {
                foreach (var name in experimentNames)
                {
                    // An unknown name throws ArgumentException and ends the job before anything is
                    // exported.
                    var experiment = container.Resolve<IExperimentRepository>().GetByNamePrefetched(name)?.DeepCloneWithoutPersistenceInformation() ?? throw new ArgumentException("no experiment " + name);
                    payload.ExperimentsToExport.Add(experiment);
                    // Each experiment's info message lists its assays' profile names joined by
                    // commas.
                    payload.AssayInExperimentInfoDictionary.Add(experiment.Name, new RalsatraMessage(Messages.MessageKeys.ExperimentExport_Assay_ExperimentInfo, string.Join(",", experiment.Assays.Select(x => x.ProfileName))));
                }
            }

            // The export starts only after every named experiment is loaded.
            var result = RunAsync<ExperimentExportCompletedEvent, ExperimentExportCompletedArgs>(h => container.Resolve<IExperimentExportService>().ExportAsync(h, payload));
            Console.WriteLine(result.Error == null ? "export finished" : "export failed: " + result.Error.Message);
            result.InformationSuccessFullExperiment.ForEach(m => Console.WriteLine("  exported: " + m.ToStringUI()));
            result.InformationFailedExperiment.ForEach(m => Console.WriteLine("  not exported: " + m.ToStringUI()));
            result.Errors.ForEach(e => Console.WriteLine("  error: " + e.Message));
            // A folder target lists every file in it, including files that were there before. A
            // file target lists just that file, and a missing target lists nothing.
            var files = Directory.Exists(target) ? Directory.GetFiles(target) : File.Exists(target) ? new[] { target } : new string[0];
            files.ToList().ForEach(f => Console.WriteLine("  file " + f + " (" + new FileInfo(f).Length + " bytes)"));
        }

        private static void ExportSettings(string target)
        {
            var settings = new Settings();
            // Both settings objects are read prefetched inside one unit of work and passed to the
            // export after it closes.
            using (container.Resolve<IUnitOfWorkFactory>().Create())
            {
                settings.LocalSettings = container.Resolve<ILocalSettingsRepository>().GetLocalSettingsForCurrentApplicationPrefetched();
                settings.SystemSettings = container.Resolve<ISystemSettingsRepository>().GetSystemSettingsPrefetched();
            }

            var result = RunAsync<SettingsExportCompletedEvent, SettingsExportCompletedArgs>(h => container.Resolve<ISettingsExportService>().ExportSettingsAsync(h, settings, target));
            // On success the written file is read back and printed in full.
            Console.WriteLine(result.Error == null ? "exported settings to " + result.ExportedFilePath + ":" + Environment.NewLine + File.ReadAllText(result.ExportedFilePath) : "settings not exported: " + result.Error.Message);
        }

        private static void SupportPackage(string experimentName, string assayName)
        {
            // The timestamp is local time when the job starts.
            var payload = new SupportPackagePayload { ExperimentNameOfAssay = experimentName, SelectedAssayName = assayName, Timestamp = DateTime.Now };
            var result = RunAsync<SupportPackageCompletedEvent, SupportPackageCompletedArgs>(h => container.Resolve<ISupportPackageService>().CreateAsync(h, payload));
            if (result.Error != null)
            {
                Console.WriteLine("no support package: " + result.Error.Message);
                return;
            }

            Console.WriteLine("support package " + result.ZipFilePath + ":");
            // The zip's entries are listed with their uncompressed sizes.
            using (var zip = ZipFile.Read(result.ZipFilePath))
            {
                zip.Entries.ToList().ForEach(e => Console.WriteLine("  " + e.FileName + " (" + e.UncompressedSize + " bytes)"));
            }

            result.Information.ForEach(m => Console.WriteLine("  note: " + m.ToStringUI()));
            result.Errors.ForEach(e => Console.WriteLine("  error: " + e.Message));
            // The temporary package folder is deleted only on the success path. An error result
            // returns before this line.
            container.Resolve<ISupportPackageUtilityService>().DeleteTemporarySupportPackage(result.FolderPath);
        }

        /// <summary>
        /// Starts an asynchronous job and waits for its completed event (subscribed before the start):
        /// the one with the job's handle, or the first that passes isMine.
        /// </summary>
        private static TArgs RunAsync<TEvent, TArgs>(Action<ServiceHandle> start, Predicate<TArgs> isMine = null)
            where TEvent : AsyncServiceCompletedEvent<TArgs>, new()
            where TArgs : AsyncServiceCompletedArgs
        {
            // Each call gets its own handle. The default filter compares a completed event's
            // handle with it using ==.
            var handle = new ServiceHandle();
            TArgs result = null;
            using (var done = new ManualResetEvent(false))
            {
                Action<TArgs> onCompleted = args =>
                {
                    result = args;
                    done.Set();
                };
                var completed = container.Resolve<IEventAggregator>().GetEvent<TEvent>();
                // The subscription comes before start, so an event published during start itself
                // is not missed. PublisherThread runs the handler on the publishing thread. The
                // reference is kept alive, which is why it is unsubscribed explicitly afterwards.
                completed.Subscribe(onCompleted, ThreadOption.PublisherThread, true, isMine ?? (args => args.Handle == handle));
                start(handle);
                // Blocks the calling thread until the handler sets the event or Timeout passes.
                var finished = done.WaitOne(Timeout);
                completed.Unsubscribe(onCompleted);
                // On time-out no result is returned. The exception names the awaited event type
                // and the limit.
                return finished ? result : throw new TimeoutException(typeof(TEvent).Name + " did not come within " + Timeout);
            }
        }

        /// <summary>
        /// Takes the place of AssayFilterResultViewModel, which Mono cannot load (its fields and
        /// signatures use WPF types); the list job prints the result event that it would receive.
        /// </summary>
        private class ResultListPlaceholder : ViewModelBase, IAssayFilterResultViewModel
        {
            /// <summary>
            /// Unity supplies the container doing the resolve, i.e. the list job's child scope when
            /// resolved there.
            /// </summary>
            public ResultListPlaceholder(IUnityContainer container)
                : base(container)
            {
            }

            /// <summary>
            /// Left empty. Nothing of the filter is kept, and the host reads the result event
            /// instead.
            /// </summary>
            public void Initialize(Environmental environment, AssayFilterTO filter)
            {
            }
        }

        /// <summary>
        /// CommonServiceLocator over the Unity container (src resolves some services through it).
        /// </summary>
        private class UnityServiceLocator : ServiceLocatorImplBase
        {
            private readonly IUnityContainer unity;

            public UnityServiceLocator(IUnityContainer unity)
            {
                this.unity = unity;
            }

            /// <summary>
            /// A null key resolves the default registration of the type.
            /// </summary>
            protected override object DoGetInstance(Type serviceType, string key) => this.unity.Resolve(serviceType, key);

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => this.unity.ResolveAll(serviceType);
        }
    }
}
