/*
 * Checks the composition mapping between a 44-value array and named components, and the
 * anonymous-object trick for parameter names.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace CommonHelper.Tests
{
    public class PublicMethodsTests
    {
        /// <summary>
        /// This value in an array slot marks that slot as empty.
        /// </summary>
        const double EmptyMarker = -9.8999999999999996E-09;

        [Fact]
        public void SetupMapsIndexToComponentNameAndEmptyMarkerToZero()
        {
            // Each value equals its position plus one, so the result shows which index maps to
            // which name: index 0 is S1_Vapor, 9 is Nitrogen and 43 is HCN.
            double[] compositions = Enumerable.Range(1, 44).Select(n => (double)n).ToArray();
            // Slot 3, S4_Vapor, holds the empty marker and must come out as 0.
            compositions[3] = EmptyMarker;

            Dictionary<string, double> result = PublicMethods.SetupSulsimCompositionDic(compositions);

            Assert.Equal(44, result.Count);
            Assert.Equal(1, result["S1_Vapor"]);
            Assert.Equal(0, result["S4_Vapor"]);
            Assert.Equal(10, result["Nitrogen"]);
            Assert.Equal(44, result["HCN"]);
        }

        [Fact]
        public void SetKeepsEveryNameInOrderAndDropsUnknownKeys()
        {
            Dictionary<string, double> input = new Dictionary<string, double> { { "Oxygen", 0.21 }, { "Nitrogen", 0.78 }, { "Unknown", 1 } };

            Dictionary<string, double> result = PublicMethods.SetSulsimCompositionDic(input);

            // The key order must match the order SetupSulsimCompositionDic produces.
            Assert.Equal(PublicMethods.SetupSulsimCompositionDic(new double[44]).Keys, result.Keys);
            Assert.Equal(44, result.Count);
            Assert.Equal(0.78, result["Nitrogen"]);
            Assert.Equal(0.21, result["Oxygen"]);
            Assert.Equal(0, result["H2S"]);
            Assert.False(result.ContainsKey("Unknown"));
        }

        [Fact]
        public void ParameterNameIsTheAnonymousObjectsFirstProperty()
        {
            object obj = new object();
            // The anonymous object { obj } has a single property named "obj", which is what is
            // returned; null gives the empty string.
            Assert.Equal("obj", PublicMethods.GetParameterName(new { obj }));
            Assert.Equal(string.Empty, PublicMethods.GetParameterName<object>(null));
        }
    }
}
