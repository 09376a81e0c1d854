/*
 * Carries the inputs of one support package request: the selected assay name, which starts empty
 * rather than null, the experiment name of that assay, and a timestamp.
 */
using System;

namespace Ident.ResultExplorer.Services.SupportPackage
{
    public class SupportPackagePayload
    {
        #region Constructor

        public SupportPackagePayload()
        {
            this.SelectedAssayName = string.Empty;
        }
        #endregion

        #region Properties

        public string SelectedAssayName { get; set; }

        public string ExperimentNameOfAssay { get; set; }

        public DateTime Timestamp { get; set; }


        #endregion

    }
}
