using System.Collections.Generic;
using Xunit;

// DataLogger and GlobalInstanceHelper hold process-wide state, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CommonHelper.Tests
{
    /// <summary>
    /// The caller's on-screen output, registered once for the whole test assembly.
    /// </summary>
    public class RecordingOutput : IMessageOutput
    {
        public static readonly RecordingOutput Instance = Register();

        public readonly List<KeyValuePair<string, PermissibleColor>> Messages = new List<KeyValuePair<string, PermissibleColor>>();

        public bool OutputMessage(string message, PermissibleColor permissibleColor = PermissibleColor.Black)
        {
            Messages.Add(new KeyValuePair<string, PermissibleColor>(message, permissibleColor));
            return true;
        }

        static RecordingOutput Register()
        {
            RecordingOutput output = new RecordingOutput();
            GlobalInstanceHelper.RegisterInstance(typeof(IMessageOutput), output);
            return output;
        }
    }
}
