/*
 * Tests ReleaseComObjectHelper against a tiny COM object built by hand in unmanaged memory.
 * Releasing it must drop the wrapper and, with finalRelease, set the caller's reference to null. A
 * non-COM argument must not throw; instead the error is written to the log file and shown on
 * screen.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace CommonHelper.Tests
{
    public class ResourceCleanerTests
    {
        #region Minimal COM object: an IUnknown vtable
        /// <summary>
        /// StdCall matches the calling convention of COM vtable methods.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr result);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate uint RefCountMethod(IntPtr self);

        static readonly Guid IUnknownId = new Guid("00000000-0000-0000-C000-000000000046");

        /// <summary>
        /// The delegates live in static fields so they are not collected while native code holds
        /// their function pointers.
        /// </summary>
        static readonly QueryInterfaceMethod _queryInterface = QueryInterface;

        /// <summary>
        /// AddRef and Release return fixed counts and never free anything, so the runtime's
        /// reference counting cannot destroy the object.
        /// </summary>
        static readonly RefCountMethod _addRef = self => 2;

        static readonly RefCountMethod _release = self => 1;

        /// <summary>
        /// Only IUnknown is answered, with the object itself. Any other interface gets a null
        /// pointer and a negative failure code, so the runtime's other queries fail.
        /// </summary>
        static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr result)
        {
            result = iid == IUnknownId ? self : IntPtr.Zero;
            return iid == IUnknownId ? 0 : unchecked((int)0x80004002);
        }

        static object CreateComObject()
        {
            // Three slots in IUnknown order: QueryInterface, AddRef, Release.
            IntPtr vtable = Marshal.AllocHGlobal(3 * IntPtr.Size);
            Marshal.WriteIntPtr(vtable, 0, Marshal.GetFunctionPointerForDelegate(_queryInterface));
            Marshal.WriteIntPtr(vtable, IntPtr.Size, Marshal.GetFunctionPointerForDelegate(_addRef));
            Marshal.WriteIntPtr(vtable, 2 * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(_release));
            // The object is one pointer whose target is the vtable, which is the layout COM
            // expects.
            IntPtr unknown = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(unknown, vtable);
            return Marshal.GetObjectForIUnknown(unknown);
        }
        #endregion

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ComObjectIsReleasedAndFinalReleaseClearsTheReference(bool finalRelease)
        {
            object obj = CreateComObject();
            // A second reference to the same wrapper lets the test check it after obj may have
            // been set to null.
            object kept = obj;

            ResourceCleaner.ReleaseComObjectHelper(ref obj, finalRelease);

            // obj becomes null only when finalRelease is true.
            Assert.Equal(finalRelease, obj == null);
            // A wrapper that is already released has no count left to drop.
            Assert.Equal(-1, Marshal.ReleaseComObject(kept));
        }

        [Fact]
        public void FailureForANonComObjectIsLoggedAndShownNotThrown()
        {
            string path = Path.GetTempFileName();
            // A log file must exist for the error text to reach disk.
            DataLogger.CreateLogFile(path);
            RecordingOutput.Instance.Messages.Clear();
            // A string is not a COM object, so the release fails inside the helper.
            object obj = "not a COM object";

            ResourceCleaner.ReleaseComObjectHelper(ref obj, false);

            DataLogger.CloseLogFile();
            // The file is read after closing, and the expected text is matched as written,
            // including "occured".
            Assert.Contains("Error occured when ReleaseComObjectHelper for obj", File.ReadAllText(path));
            Assert.Contains(RecordingOutput.Instance.Messages, m => m.Key.Contains("ReleaseComObjectHelper for obj"));
        }
    }
}
