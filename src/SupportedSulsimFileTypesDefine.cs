/*
 * Lists the same four Sulsim file extensions as a semicolon-separated wildcard filter and as a new
 * array of dotted extensions.
 */
namespace CommonHelper
{
    public static class SupportedSulsimFileTypesDefine
    {
        public static string SupportedSulsimFileTypes
        {
            get
            {
                return "*.s71;*.s70;*.s60;*.s50";
            }
        }

        public static string[] SupportedSulsimFileTypes_Array
        {
            get
            {
                return new string[] { ".s71", ".s70", ".s60", ".s50" };
            }
        }
    }
}
