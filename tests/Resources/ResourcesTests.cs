/*
 * Checks that the component size written to one StyleSettings instance is seen by a new instance
 * and raises exactly one change notification. It also checks that ManagedValidator shows the error
 * text only while its check delegate gives one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Resources.StyleSettings;
using Resources.Validators;
using Xunit;

namespace Tests.Resources
{
    public class ResourcesTests
    {
        [Fact]
        public void ComponentSize_GoesToSettingsAndTellsBindings()
        {
            var settings = new StyleSettings();
            var old = settings.ComponentSize;
            var changed = new List<string>();
            ((INotifyPropertyChanged)settings).PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            // The size is visible beyond this instance, so the old value is put back whatever the
            // asserts find.
            try
            {
                settings.ComponentSize = ComponentSizeStyle.Big;

                // A new instance reads Big, so the value is kept outside the object.
                Assert.Equal(ComponentSizeStyle.Big, new StyleSettings().ComponentSize);
                Assert.Equal(new[] { "ComponentSize" }, changed);
            }
            finally
            {
                settings.ComponentSize = old;
            }
        }

        [Fact]
        public void ManagedValidator_ShowsTheErrorUntilTheCheckPasses()
        {
            string error = "Enter data";
            // Validate returns what the delegate returns. Here that is true while an error text is
            // set, and false once it is null.
            var validator = new ManagedValidator((out string text) => { text = error; return text != null; });

            Assert.True(validator.Validate());
            Assert.True(validator.ShowError);
            Assert.Equal("Enter data", validator.ErrorText);

            error = null;
            Assert.False(validator.Validate());
            Assert.False(validator.ShowError);
            Assert.Null(validator.ErrorText);
        }
    }
}
