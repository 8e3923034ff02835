/*
 * Produces sequential names from static counters: "S-n" for streams, "Q-n" for energy streams and
 * "prefix-n" for unit operations. Each prefix has its own counter. ResetNameGenerator restarts
 * everything, so names repeat after a reset.
 */
using System.Collections.Generic;

namespace CommonHelper
{
    /// <summary>
    /// To generate new names for create new stream/nit operation while convert the case
    /// </summary>
    public static class NameGenerator
    {
        #region Public methods
        public static string GenerateStreamName()
        { 
            // Post-increment returns the current value, so the first call gives "S-1" and leaves
            // the counter at 2.
            return string.Format("S-{0}", _streamNameIndex++);
        
        }

        public static string GenerateEnergyStreamName()
        { 
            return string.Format("Q-{0}", _estreamNameIndex++);
        }

        public static string GenerateUnitOperationName(string prefix)
        { 
            if(!_prefixDic.ContainsKey(prefix))
            {
                _prefixDic.Add(prefix, 100);
            }
            
            // Each prefix starts at 100 on first use: "V" gives "V-100", then "V-101", while
            // another prefix starts its own count at 100.
            return string.Format("{0}-{1}", prefix, _prefixDic[prefix]++);
        }

        /// <summary>
        /// Always returns true; after this call, prefix counts start again at 100.
        /// </summary>
        public static bool ResetNameGenerator()
        {
            if (_prefixDic.Count > 0)
            {
                _prefixDic.Clear();
            }

            _streamNameIndex = 1;
            _estreamNameIndex = 1;
            
            return true;
        }
        #endregion Public methods

        #region Private variables
        private static int _streamNameIndex = 1;

        private static int _estreamNameIndex = 1;

        private static Dictionary<string, int> _prefixDic = new Dictionary<string,int>();
        #endregion Private variables
    }
}
