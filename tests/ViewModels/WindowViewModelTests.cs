/*
 * Checks that the closing handler lets the window close by default and otherwise returns whatever
 * WindowViewModel_OnClosingWindow returns.
 */
using ViewModelBaseSolutions;
using Xunit;

namespace Tests.ViewModels
{
    public class WindowViewModelTests
    {
        class PlainWindow : WindowViewModel { }

        class VetoingWindow : WindowViewModel
        {
            public bool MayClose;
            /// <summary>
            /// The field decides the override's answer, so the test can veto closing and then allow
            /// it.
            /// </summary>
            protected override bool WindowViewModel_OnClosingWindow() => MayClose;
        }

        [Fact]
        public void ClosingHandler_LetsTheWindowClose_UnlessTheViewModelVetoes()
        {
            Assert.True(new PlainWindow().OnClosingWindow());

            var vm = new VetoingWindow();
            Assert.False(vm.OnClosingWindow());
            vm.MayClose = true;
            Assert.True(vm.OnClosingWindow());
        }
    }
}
