using System.Runtime.InteropServices;

namespace CommonHelper
{
    /// <summary>
    /// For ComVisible interface member which need to be returned to hysys
    /// </summary>
    [ComVisible(true)]
    public enum ConversionResult
    {
        /// <summary>
        /// COM-visible: member order fixes the numbers seen by COM callers (Success 0, Warning 1,
        /// Failed 2), so append only.
        /// </summary>
        Success, Warning, Failed
    }

    /// <summary>
    /// For ComVisible interface member which need to be returned to hysys
    /// </summary>
    [ComVisible(true)]
    public enum ConversionType
    {
        /// <summary>
        /// Same rule: NewCase 0, NewSRUTemplate 1, ExistingCase 2 as seen over COM.
        /// </summary>
        NewCase,  NewSRUTemplate, ExistingCase
    }
}
