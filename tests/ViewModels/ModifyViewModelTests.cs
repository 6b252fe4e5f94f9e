/*
 * Exercises ModifyOnWindowTEntityViewModel through a subclass that records adds, saves and close
 * questions instead of reaching storage or windows. Add mode starts from a new model and edit mode
 * from one fixed model. The tests run the add, apply, save and cancel commands and the
 * window-closing check. They then read back what was stored, the flags passed to the finish
 * callback, and how often the save question was asked.
 */
using System.Collections.Generic;
using BaseLib.Services;
using ViewModelBaseSolutions.ModifyVM;
using ViewModelBaseSolutions.UIEntityHelper;
using Xunit;

namespace Tests.ViewModels
{
    public class ModifyViewModelTests
    {
        /// <summary>
        /// The model's only validation rule reports "empty" while Name is null or empty. Its own
        /// Save always succeeds.
        /// </summary>
        public class Model : NotificationObjectWithDataErrorInfo, IEntity
        {
            public string Name { get; set; }
            public int Id { get; set; }
            public bool WasPropertiesValuesChanged { get; set; }

            public override string this[string columnName] =>
                columnName == nameof(Name) && string.IsNullOrEmpty(Name) ? "empty" : null;

            public void Add() { }
            public bool Save() => true;
            public void Delete() { }
        }

        class Editor : ModifyOnWindowTEntityViewModel<Model>
        {
            public readonly List<Model> Added = new List<Model>();
            /// <summary>
            /// Saves counts Save calls and Asked counts closing questions. SaveChanges sets what
            /// Save reports as changed, and Answer sets what the question returns.
            /// </summary>
            public int Saves, Asked;
            public bool SaveChanges, Answer;
            public readonly Model ForEdit = new Model { Id = 7, Name = "a" };

            public Editor(AfterSavingChanges afterSaving = null, FinishModify finish = null) : base(afterSaving, finish) { }

            protected override Model GetTModelForAdding() => new Model();
            protected override Model GetTModelForEditing() => ForEdit;
            protected override bool Add(Model obj) { Added.Add(obj); return true; }
            /// <summary>
            /// Save always succeeds and reports SaveChanges as whether anything changed.
            /// </summary>
            protected override bool Save(Model obj, out bool changesHaveBeenMade) { Saves++; changesHaveBeenMade = SaveChanges; return true; }

            // The base rule decides; its message is dropped so that no message window opens.
            protected override bool IsValid(Model obj, out string errorMsg)
            {
                bool isValid = base.IsValid(obj, out errorMsg);
                errorMsg = null;
                return isValid;
            }

            // Stands for the save-changes question of the closing window.
            protected override bool ComplateAction() { Asked++; return Answer; }
        }

        [Fact]
        public void Add_ValidModel_AddsReportsAndFinishes()
        {
            Model reported = null;
            var finishes = new List<bool>();
            // Adding a valid model stores it, hands the same instance to the after-saving
            // callback, and finishes once with true.
            var vm = new Editor(m => reported = m, finishes.Add);
            vm.Initialize_ActionAdd();
            vm.ModifyTModel.Name = "x";

            vm.AddCommand.Execute();

            Assert.Same(reported, Assert.Single(vm.Added));
            Assert.Equal(new[] { true }, finishes);
        }

        [Fact]
        public void AddApplySave_InvalidModel_NothingIsStoredNorFinished()
        {
            var finishes = new List<bool>();
            var vm = new Editor(null, finishes.Add);
            vm.Initialize_ActionAdd();
            // Name is unset, so the model is invalid: add, apply and save all refuse it, and the
            // same model stays in place. In edit mode an empty name keeps Save from being called,
            // and finish is never reached.
            var model = vm.ModifyTModel;

            vm.AddCommand.Execute();
            vm.AplyCommand.Execute();
            vm.SaveCommand.Execute();
            Assert.Empty(vm.Added);
            Assert.Same(model, vm.ModifyTModel);

            vm.ForEdit.Name = "";
            vm.Initialize_ActionEdit();
            vm.SaveCommand.Execute();
            Assert.Equal(0, vm.Saves);
            Assert.Empty(finishes);
        }

        [Fact]
        public void Apply_ValidModel_AddsAndStartsTheNextAdd()
        {
            var finishes = new List<bool>();
            var vm = new Editor(null, finishes.Add);
            vm.Initialize_ActionAdd();
            var first = vm.ModifyTModel;
            first.Name = "x";

            // Apply stores the valid model and starts a new add with a fresh model, without
            // finishing.
            vm.AplyCommand.Execute();

            Assert.Same(first, Assert.Single(vm.Added));
            Assert.NotSame(first, vm.ModifyTModel);
            Assert.Equal(ActionMode.Add, vm.Action);
            Assert.Empty(finishes);
        }

        [Fact]
        public void Save_InEdit_FinishesTellingWhetherSomethingChanged()
        {
            var finishes = new List<bool>();
            var vm = new Editor(null, finishes.Add);
            vm.Initialize_ActionEdit();

            // Each save finishes and passes on whether Save reported changes: first false, then
            // true.
            vm.SaveCommand.Execute();
            vm.SaveChanges = true;
            vm.SaveCommand.Execute();

            Assert.Equal(2, vm.Saves);
            Assert.Equal(new[] { false, true }, finishes);
        }

        [Fact]
        public void Cancel_FinishesWhileTheModelIsThere_ThenClears()
        {
            Model seen = null;
            Editor vm = null;
            // The finish callback reads the model and must see the edited one, so finish runs
            // before the model is cleared. A cancel finishes with true.
            vm = new Editor(null, changed => { Assert.True(changed); seen = vm.ModifyTModel; });
            vm.Initialize_ActionEdit();

            vm.CancelCommand.Execute();

            Assert.Same(vm.ForEdit, seen);
            Assert.Null(vm.ModifyTModel);
            Assert.Equal(ActionMode.None, vm.Action);
        }

        [Fact]
        public void Closing_Edit_AsksOnlyWhenChangedOrInvalid_AndTheAnswerDecides()
        {
            var vm = new Editor();
            vm.Initialize_ActionEdit();
            // An unchanged, valid edit closes without asking. A change makes it ask, and Answer
            // false keeps the window open. An invalid name also asks, and Answer true lets the
            // window close.
            Assert.True(vm.OnClosingWindow());
            Assert.Equal(0, vm.Asked);

            vm.ForEdit.WasPropertiesValuesChanged = true;
            Assert.False(vm.OnClosingWindow());

            vm.ForEdit.WasPropertiesValuesChanged = false;
            vm.ForEdit.Name = "";
            vm.Answer = true;
            Assert.True(vm.OnClosingWindow());
            Assert.Equal(2, vm.Asked);
        }

        [Fact]
        public void Closing_Add_AsksForTheUnsavedModel_ButNotOnceTheAddFinished()
        {
            var vm = new Editor();
            vm.Initialize_ActionAdd();
            vm.ModifyTModel.Name = "x";
            // In add mode an unsaved model makes it ask. After a successful add the view is marked
            // closed, and closing no longer asks.
            Assert.False(vm.OnClosingWindow());
            Assert.Equal(1, vm.Asked);

            vm.AddCommand.Execute();

            Assert.True(vm.IsCloseView);
            Assert.True(vm.OnClosingWindow());
            Assert.Equal(1, vm.Asked);
        }
    }
}
