namespace CommonHelper
{
    /// <summary>
    /// Shared assembly and simulator version strings; changing them changes what every assembly
    /// that uses them reports.
    /// </summary>
    public class VersionController
    {
        /// <summary>
        /// Assembly company
        /// </summary>
        public const string AssemblyCompany = "Example Vendor Ltd.";

        /// <summary>
        /// Assembly copyright
        /// </summary>
        public const string AssemblyCopyright = "Copyright @ Example Vendor Ltd. 2019";


        /// <summary>
        /// Assembly version
        /// </summary>
        public const string AssemblyVersion = "38.0.0.0";

        /// <summary>
        /// Assembly File version
        /// </summary>
        public const string AssemblyFileVersion = "38.0.0.0";

        /// <summary>
        /// Short name paired with HYSYSVersionNumber below.
        /// </summary>
        public const string AssemblyFileVersionName = "V12";

        /// <summary>
        /// Hysy version
        /// </summary>
        public const string HYSYSVersionNumber = "V12.0";
    }
}
