/*
 * View model for a modal dialog that lists the experiments about to be removed and asks for
 * confirmation. Callers fill it with Initialize, which turns a map of assay names to experiment
 * names into one multi-line text, and then call ShowDialog. Closing is gated: the close command
 * can run only once ConfirmedRemoval is true, or when the result is Cancel. Changing
 * ConfirmedRemoval re-evaluates that gate at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using static Ident.ResultExplorer.Resources.Labels;
using Ident.ResultExplorer.Resources;
using MessageKeys = Ident.ResultExplorer.Resources.Messages.MessageKeys;
using static Ident.ResultExplorer.Resources.Messages;

namespace Ident.ResultExplorer.Dialogs.ArchiveEnvironment
{
    /// <summary>
    /// The view model for the remove experiments dialog.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063", Justification = "XY: The IDisposable interface is implemented in the base class.")]
    public class RemoveExperimentsViewModel : ModalDialogViewModelBase, IRemoveExperimentsViewModel
    {
        #region Fields
        /// <summary>
        /// Holds the lines of the confirmation text, a heading line followed by one line per
        /// experiment. It is rebuilt on each Initialize call with a non-null map.
        /// </summary>
        private List<string> _messageCollection;
        private string _confirmationMessage;
        /// <summary>
        /// Until this is true, the close command is enabled only for Cancel.
        /// </summary>
        private bool _confirmedRemoval;
        #endregion

        #region Constructors

        public RemoveExperimentsViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            DisplayName = Labels.RemoveExperimentsDialog_Title;
        }

        #endregion

        #region Properties

        public string ConfirmationMessage
        {
            get
            {
                return this._confirmationMessage;
            }

            set
            {
                // PropertyChanged is raised only when the text actually changes.
                if (this._confirmationMessage != value)
                {
                    this._confirmationMessage = value;
                    this.OnPropertyChanged("ConfirmationMessage");
                }
            }
        }

        public bool ConfirmedRemoval
        {
            get
            {
                return _confirmedRemoval;
            }
            set
            {
                if (_confirmedRemoval != value)
                {
                    _confirmedRemoval = value;
                    this.OnPropertyChanged("ConfirmedRemoval");
                    // Re-queries the commands' CanExecute so that close choices enable or disable
                    // as soon as confirmation changes.
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }
        #endregion

        public void Initialize(Dictionary<string, List<string>> experimentsToRemove)
        {
            // A null map leaves the earlier confirmation text unchanged.
            if (experimentsToRemove != null)
            {
                this._messageCollection = new List<string>();
                this._messageCollection.Add(new RalsatraMessage(MessageKeys.RemoveExperiementDialog_AssayList_msg).ToStringUI());
                foreach (string assayName in experimentsToRemove.Keys)
                {
                    foreach (string experimentName in experimentsToRemove[assayName])
                    {
                        // Each line is formatted with the experiment name first, then the assay
                        // name. For example, a map with assay "A" holding experiments "e1" and
                        // "e2" yields the heading plus two lines.
                        this._messageCollection.Add(new RalsatraMessage(MessageKeys.RemoveExperiementDialog_AssayExperimentNames_msg, experimentName, assayName).ToStringUI());
                    }
                }
                // Joins the heading and experiment lines with the view's newline separator;
                // setting the property notifies the bound view.
                this.ConfirmationMessage = string.Join(ViewConstants.NewLineSeperator, this._messageCollection);
            }
        }

        #region Methods

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        public MessageBoxResult ShowDialog()
        {
            // Delegates to the base ShowModal and returns its result.
            return ShowModal();
        }
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // Closes for any result, since the allowed results are decided in
            // OnCloseCommandCanExecute.
            this.Close();
        }
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // For example, while ConfirmedRemoval is false, Cancel gives true and OK gives false.
            // Once removal is confirmed, any result may close the dialog.
            return (this.ConfirmedRemoval || (result == MessageBoxResult.Cancel));
        }
        #endregion
    }
}
