using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.ResultExplorer.Events.SupportPackage
{
    /// <summary>
    /// Completion payload for building a support package. It carries the zip path and name, the
    /// temporary folder, a creation flag and the backend errors and messages.
    /// </summary>
    public class SupportPackageCompletedArgs : AsyncServiceCompletedArgs
    {
        /// <summary>
        /// Full path to the zip file.
        /// </summary>
        private readonly string _zipFilePath;

        /// <summary>
        /// Flag wether the zip file was created or not.
        /// </summary>
        private readonly bool _fileCreated;

        /// <summary>
        /// Zip file name.
        /// </summary>
        private readonly string _zipFileName;

        /// <summary>
        /// Final temporary folder path.
        /// </summary>
        private readonly string _folderPath;

        /// <summary>
        /// Holds backend error messages.
        /// </summary>
        private readonly List<RalsatraException> _errors;

        /// <summary>
        /// Holds backend informational messages.
        /// </summary>
        private readonly List<RalsatraMessage> _information;

        /// <summary>
        /// Creates an instance of <see cref="SupportPackageCompletedArgs"/>
        /// </summary>
        /// <param name="error">If an error occurred during the process, this parameter holds the exception which was thrown.</param>
        /// <param name="canceled">If the operation was canceled, this is true, otherwise false</param>
        /// <param name="handle">Holds the handle of the service object. (underlying object which is executing the operation asynchronously)</param>
        /// <param name="zipFilePath"></param>
        /// <param name="verifyZipFileCreated"></param>
        /// <param name="zipFileName"></param>
        /// <param name="folderPath"></param>
        /// <param name="errors"></param>
        /// <param name="information"></param>
        public SupportPackageCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle, string zipFilePath,
            bool verifyZipFileCreated, string zipFileName, string folderPath, List<RalsatraException> errors, List<RalsatraMessage> information)
            : base(error, canceled, handle)
        {
            // Path and name are stored separately and never cross-checked, so a caller must keep
            // them consistent.
            _zipFilePath = zipFilePath;
            // The creation flag is stored independently of the base error. Read IsZipFileCreated
            // before using ZipFilePath, because the path may be set even when no file exists.
            _fileCreated = verifyZipFileCreated;
            _zipFileName = zipFileName;
            // This is the temporary folder the package was assembled in.
            _folderPath = folderPath;

            // The lists are stored by reference and may be null.
            _errors = errors;
            // None of the getters in this class go through the base exception check. Every value,
            // including IsZipFileCreated, can be read after a failed or cancelled run without
            // raising the stored error.
            _information = information;
        }


        /// <summary>
        /// Backend informational messages.
        /// </summary>
        public List<RalsatraMessage> Information => _information;

        /// <summary>
        /// Backend errors.
        /// </summary>
        public List<RalsatraException> Errors => _errors;

        /// <summary>
        /// Zip file path.
        /// </summary>
        public string ZipFilePath => _zipFilePath;

        /// <summary>
        /// Zip file name.
        /// </summary>
        public string ZipFileName => _zipFileName;

        /// <summary>
        /// Folder path.
        /// </summary>
        public string FolderPath => _folderPath;

        /// <summary>
        /// Wether the zip file was created or not.
        /// </summary>
        public bool IsZipFileCreated => _fileCreated;
    }
}
