using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BaseApplicationClasses.Views
{
    public partial class LicenseRequestView : Window
    {
        public LicenseRequestView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The company is always required; a ship module also needs the vessel's name, IMO number and flag.
        /// </summary>
        public bool HasErrors(bool isVessel)
        {
            var required = isVessel
                ? new[] { tbCompanyName, tbVesselName, tbVesselNumber, tbVesselFlag }
                : new[] { tbCompanyName };
            return required.Any(t => string.IsNullOrWhiteSpace(t.Text));
        }
    }
}
