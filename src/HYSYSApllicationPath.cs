/*
 * Holds one settable, process-wide path string, null until assigned.
 */
namespace CommonHelper
{
    public static class HYSYSApllicationPath
    {
        public static string Path { get; set; }
    }
}
