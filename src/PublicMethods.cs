/*
 * Builds composition dictionaries keyed by a fixed, ordered list of component names. One builder
 * reads an array by position, the other copies matching keys from a dictionary. Both return every
 * listed name, with 0 where a value is empty or missing. GetParameterName reads the name of a
 * type's first property; ResourceCleaner uses it with an anonymous wrapper.
 */
using System.Collections.Generic;


namespace CommonHelper
{
    public static class PublicMethods
    {
        /// <summary>
        /// The order is the contract: the composition at array index n belongs to _names[n].
        /// </summary>
        static string[] _names = {"S1_Vapor", "S2_Vapor", "S3_Vapor", "S4_Vapor", "S5_Vapor", "S6_Vapor", "S7_Vapor", "S8_Vapor", "S_Liquid", "Nitrogen", "Oxygen", "H2O",  "H2S",  "SO2",  "CO2",  "COS",  "CS2",  
                                     "Hydrogen",      "Argon",  "CO",  "Methane", "Ethane", "Propane", "n-Butane", "i-Butane", "n-Pentane", "i-Pentane",    "n-Hexane",       "n-Heptane",    
                                     "n-Octane",      "n-Nonane",    "n-Decane", "Benzene", "Toluene", "m-Xylene", "E-Benzene", "M-Mercaptan", "E-Mercaptan", "nPMercaptan",   "nBMercaptan",  "1Pentanthiol",  
                                     "Methanol",    "Ammonia", "HCN"};



        #region Public methods

        /// <summary>
        /// The array needs at least as many elements as _names, or indexing throws, and extra
        /// elements are ignored; a value flagged by IsSulsimDoubleValueEmpty, such as -9.9E-09 at
        /// index 10, stores "Oxygen" as 0.
        /// </summary>
        public static Dictionary<string, double> SetupSulsimCompositionDic(double[] compositions)
        {
            Dictionary<string, double> results = new Dictionary<string, double>();

            for (int n = 0; n < _names.Length; n++)
            {
                if (!VariableHelper.IsSulsimDoubleValueEmpty(compositions[n]))
                {
                    results.Add(_names[n], compositions[n]);
                }
                else
                {
                    results.Add(_names[n], 0);                        
                }
            }

            return results;
        }

        /// <summary>
        /// Keys outside the name list are dropped, and listed names missing from the input get 0.
        /// </summary>
        public static Dictionary<string, double> SetSulsimCompositionDic(Dictionary<string, double> inCompsitions)
        {
            Dictionary<string, double> results = new Dictionary<string, double>();

            for (int n = 0; n < _names.Length; n++)
            {
                string name = _names[n];

                if (inCompsitions.ContainsKey(name))
                {
                    results.Add(name, inCompsitions[name]);
                }
                else
                {
                    results.Add(name, 0);
                }

               
            }

            return results;
        }

        /// <summary>
        /// Called with an anonymous object such as new { obj }, this returns "obj", the property
        /// name, not the value or the caller's variable name; a null item gives an empty string.
        /// </summary>
        public static string GetParameterName<T>(T item) where T : class
        {
            if (item == null)
            {
                return string.Empty; 
            }
            return typeof(T).GetProperties()[0].Name;
        }
        #endregion Public methods

    }
}
