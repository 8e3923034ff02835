/*
 * Releases COM runtime-callable wrappers through Marshal and reports any failure through
 * DataLogger instead of throwing it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CommonHelper
{
    /// <summary>
    /// Resource Cleaner for hysy
    /// </summary>
    public class ResourceCleaner
    {
        /// <summary>
        /// Release a COM object, optionally with a final release
        /// </summary>
        public static void ReleaseComObjectHelper<T>(ref T obj, bool bFinalRelease)
        {            
            try
            {
                if (obj != null)
                {
                    if (bFinalRelease)
                    {
                        // A final release drops all references held by the wrapper, and obj is
                        // cleared through ref; the plain release below drops one reference and
                        // leaves the caller's variable set.
                        Marshal.FinalReleaseComObject(obj);
                        obj = default(T);
                    }
                    else
                    {
                        Marshal.ReleaseComObject(obj);
                    }
                }
            }
            catch (Exception e)
            {
                // The anonymous wrapper makes GetParameterName return the literal "obj", so the
                // message names the parameter, not the caller's variable.
                DataLogger.WriteContentToLogFile(string.Format("Error occured when ReleaseComObjectHelper for {0}, \r\nMessage: {1}\r\n: Stack{2}", PublicMethods.GetParameterName(new { obj }), e.Message, e.StackTrace), true, PermissibleColor.Black, true, true);
            }
        }        
    }
}
