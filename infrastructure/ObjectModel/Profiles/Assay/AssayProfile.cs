namespace Ident.ObjectModel.Profiles.Assay
{
    using System;
    using Ident.ObjectModel.DataTypes;
    using Ident.ObjectModel.Plugin;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// The definition of an assay: its run profile and the plug-in that analyses it.
    /// </summary>
    [Serializable]
    public class AssayProfile : TransferObjectBase
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public RalsatraVersion Version { get; set; }

        public ApplicationMode ApplicationMode { get; set; }

        public AssayProfileKey AssayProfileKey => new AssayProfileKey(this.Name, this.Version, this.ApplicationMode);

        public ActivationState ActivationState { get; set; }

        public PluginKey PluginKey { get; set; }

        public RunProfile RunProfile { get; set; }

        public AssayProfile DeepClone() => (AssayProfile)this.Clone();

        /// <summary>
        /// Gets a deep copy that carries no store id.
        /// </summary>
        public AssayProfile DeepCloneWithoutPersistenceInformation()
        {
            var copy = this.DeepClone();
            copy.Id = 0;
            return copy;
        }
    }
}
