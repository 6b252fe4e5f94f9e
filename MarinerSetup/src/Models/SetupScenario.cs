/*
 * Holds the wizard's steps in the order given to the constructor and moves between them, always
 * skipping steps whose IsMissing is set. Each move records the step's position, publishes it
 * through CurrentStep for binding, and starts it if it is a background-worker step. Background
 * steps can also advance the wizard themselves through their GoNextStep event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MarinerSetup.ViewModels;

namespace MarinerSetup.Models
{
    class SetupScenario : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        private Dictionary<int, StepViewModel> StepList { get; set; }

        private StepViewModel _CurrentStep;
        public StepViewModel CurrentStep
        {
            get { return _CurrentStep; }
            set
            {
                _CurrentStep = value;
                RaisePropertyChanged(() => CurrentStep);
            }
        }

        private int currentIndex { get; set; }

        public SetupScenario(params StepViewModel[] steps)
        {
            StepList = new Dictionary<int, StepViewModel>();
            // Keys start at 1 and follow argument order, so key order is display order.
            int index = 1;
            foreach (var step in steps)
            {
                if (step is StepBackgroundWorkerViewModel)
                    (step as StepBackgroundWorkerViewModel).GoNextStep += () => GoNextStep();

                StepList.Add(index, step);
                index++;
            }
        }

        #region Navigation
        public void GoFirstStep()
        {
            var firstStep = StepList.Where(i => !i.Value.IsMissing).OrderBy(i => i.Key).First();
            
            goStep(firstStep);
        }

        public void GoToStep(StepType step)
        {
            var Step = StepList.Where(i => !i.Value.IsMissing).Where(i => i.Value.Type == step).OrderBy(i => i.Key).First();

            goStep(Step);
        }

        public void GoNextStep()
        {
            // Picks the smallest visible key above the current one. With steps 1 to 3 and step 2
            // missing, going next from 1 lands on 3. First throws InvalidOperationException when
            // no such step exists.
            var nextStep = StepList.Where(i => !i.Value.IsMissing).Where(i => i.Key > currentIndex).OrderBy(i => i.Key).First();

            goStep(nextStep);
        }

        public void GoBackStep()
        {
            var nextStep = StepList.Where(i => !i.Value.IsMissing).Where(i => i.Key < currentIndex).OrderByDescending(i => i.Key).First();
            
            goStep(nextStep);
        }

        public void GoFinishStep()
        {
            var lastStep = StepList.Where(i => !i.Value.IsMissing).OrderBy(i => i.Key).Last();

            goStep(lastStep);
        }

        private void goStep(KeyValuePair<int, StepViewModel> step)
        {            
            // The index is stored before CurrentStep raises its change notification and before the
            // step starts, so navigation triggered from either already sees the new position.
            currentIndex = step.Key;

            CurrentStep = step.Value;

            if (CurrentStep is StepBackgroundWorkerViewModel)
            {
                (CurrentStep as StepBackgroundWorkerViewModel).ExecuteStart();
            }
        }
        #endregion
    }
}
