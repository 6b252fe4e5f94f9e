using MarinerSetup.Models;
using Microsoft.Practices.Prism.ViewModel;

namespace MarinerSetup.ViewModels
{
    /// <summary>
    /// One page of the wizard. The window shows the Back, Next, Cancel and Close buttons as the
    /// IsPossible* properties allow; a missing step is skipped by the scenario.
    /// </summary>
    abstract class StepViewModel : NotificationObject
    {
        private bool _IsWaiting;

        public StepType Type { get; private set; }

        protected Setup CurrentSetup { get; private set; }

        public bool IsMissing { get; private set; }

        /// <summary>
        /// True while the step's work runs; the possible moves are raised again when it changes.
        /// </summary>
        public bool IsWaiting
        {
            get { return _IsWaiting; }
            protected set
            {
                _IsWaiting = value;
                RaisePropertyChanged(() => IsWaiting);
                RaisePossibilitiesChanged();
            }
        }

        /// <summary>
        /// Whether the step's running work may be canceled (closing the window asks to cancel only then).
        /// </summary>
        public virtual bool IsEnableCancelDuringInstallation
        {
            get { return false; }
        }

        public virtual bool IsPossibleGoBack
        {
            get { return false; }
        }

        public virtual bool IsPossibleGoNext
        {
            get { return !IsWaiting; }
        }

        public virtual bool IsPossibleCancel
        {
            get { return !IsWaiting || IsEnableCancelDuringInstallation; }
        }

        public virtual bool IsPossibleClose
        {
            get { return false; }
        }

        protected StepViewModel(StepType type, Setup installation)
        {
            Type = type;
            CurrentSetup = installation;
        }

        public void SetMissing(bool isMissing)
        {
            IsMissing = isMissing;
        }

        protected void RaisePossibilitiesChanged()
        {
            RaisePropertyChanged(() => IsPossibleGoBack);
            RaisePropertyChanged(() => IsPossibleGoNext);
            RaisePropertyChanged(() => IsPossibleCancel);
            RaisePropertyChanged(() => IsPossibleClose);
        }
    }
}
