namespace Ident.ObjectModel.Profiles.Assay
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The cycler program of a run, one step per entry (for example "95 C 10 min").
    /// </summary>
    [Serializable]
    public class RunProfile
    {
        public IList<string> Steps { get; set; } = new List<string>();
    }
}
