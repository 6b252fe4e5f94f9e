/*
 * Wraps a licence request for a form that edits it. Every property reads or writes straight
 * through to the request's PublicData or RequestData, so edits change the wrapped LexciseRequest
 * itself rather than a copy. ComputerName and InstallationId have no setter, so the form shows
 * them but can't change them.
 */
using BaseLib.Project_features.Lexcises;

namespace BaseApplicationClasses.ViewModels
{
    /// <summary>
    /// What the user enters into a licence request; the computer data were filled when the request was prepared.
    /// </summary>
    public class LexciseRequestViewModel
    {
        public LexciseRequest LexciseRequest { get; private set; }

        public LexciseRequestViewModel(LexciseRequest request)
        {
            LexciseRequest = request;
        }

        /// <summary>
        /// Reading a value throws if RequestData or PublicData was set to null. The LexciseRequest
        /// constructor fills both.
        /// </summary>
        public string ComputerName { get { return LexciseRequest.RequestData.ComputerName; } }
        public int InstallationId { get { return LexciseRequest.PublicData.InstallationId; } }

        /// <summary>
        /// A setter stores the text as given, including null or blank. Required fields are checked
        /// in LicenseRequestView.HasErrors.
        /// </summary>
        public string CompanyName
        {
            get { return LexciseRequest.PublicData.CompanyName; }
            set { LexciseRequest.PublicData.CompanyName = value; }
        }
        public string VesselName
        {
            get { return LexciseRequest.PublicData.VesselName; }
            set { LexciseRequest.PublicData.VesselName = value; }
        }
        public string VesselNumber
        {
            get { return LexciseRequest.PublicData.VesselNumber; }
            set { LexciseRequest.PublicData.VesselNumber = value; }
        }
        public string VesselFlag
        {
            get { return LexciseRequest.PublicData.VesselFlag; }
            set { LexciseRequest.PublicData.VesselFlag = value; }
        }
        public string UserName
        {
            get { return LexciseRequest.PublicData.UserName; }
            set { LexciseRequest.PublicData.UserName = value; }
        }
    }
}
