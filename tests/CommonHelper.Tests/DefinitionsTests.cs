/*
 * Pins definitions that callers depend on: the file filter agrees with its array, the two enums
 * keep their numbers, the built assembly carries the VersionController values, and every converter
 * resource has text.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace CommonHelper.Tests
{
    public class DefinitionsTests
    {
        [Fact]
        public void FileFilterAndArrayNameTheSameExtensions()
        {
            // The filter is a ';'-separated list of "*" patterns; trimming the leading '*' leaves
            // each extension for comparison.
            string[] fromFilter = SupportedSulsimFileTypesDefine.SupportedSulsimFileTypes.Split(';').Select(f => f.TrimStart('*')).ToArray();

            Assert.Equal(4, fromFilter.Length);
            // The array must name the same four extensions, in the same order.
            Assert.Equal(fromFilter, SupportedSulsimFileTypesDefine.SupportedSulsimFileTypes_Array);
        }

        [Fact]
        public void ComVisibleEnumsKeepTheirNumbers()
        {
            // Reordering or renumbering enum members changes these integers and fails the test.
            Assert.Equal(new[] { 0, 1, 2 }, new[] { (int)ConversionResult.Success, (int)ConversionResult.Warning, (int)ConversionResult.Failed });
            Assert.Equal(new[] { 0, 1, 2 }, new[] { (int)ConversionType.NewCase, (int)ConversionType.NewSRUTemplate, (int)ConversionType.ExistingCase });
        }

        [Fact]
        public void BuiltAssemblyReportsTheVersionControllerValues()
        {
            Assembly assembly = typeof(VersionController).Assembly;

            Assert.Equal(new Version(VersionController.AssemblyVersion), assembly.GetName().Version);
            Assert.Equal(VersionController.AssemblyFileVersion, assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);
            Assert.Equal(VersionController.AssemblyCompany, assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company);
            Assert.Equal(VersionController.AssemblyCopyright, assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright);
        }

        [Fact]
        public void EveryConverterResourceHasText()
        {
            // Collects every public static string property, which is how the resource texts are
            // exposed.
            PropertyInfo[] texts = typeof(SulsimConverterResources).GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(string)).ToArray();

            // The count is fixed, so adding or removing a resource text means changing this
            // number.
            Assert.Equal(99, texts.Length);
            // The property name is the failure message, which names the empty resource.
            Assert.All(texts, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
        }
    }
}
