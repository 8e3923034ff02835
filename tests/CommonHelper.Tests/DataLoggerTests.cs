/*
 * Tests DataLogger's buffering and shaping. Entries written before a log file exists must land in
 * the file exactly once, and the on-screen copy sent to the registered IMessageOutput must follow
 * the dash-line and timestamp flags.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CommonHelper.Tests
{
    public class DataLoggerTests
    {
        static string ReadLog(string path)
        {
            // FileShare.ReadWrite lets the test read the file while the logger still holds it
            // open.
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        static int LineNumber(string log, string content)
        {
            // Each file entry carries a number before ">------ content ". The number is returned
            // so that two entries can be checked for order. If the content is absent, the group is
            // empty and int.Parse throws FormatException.
            return int.Parse(Regex.Match(log, @"(\d+)>------ " + content + " ").Groups[1].Value);
        }

        [Fact]
        public void EntriesBufferedBeforeTheFileReachItOnceAtFlushAndClose()
        {
            string path = Path.GetTempFileName();
            DataLogger.WriteContentToLogFile("before-file", false);
            DataLogger.CreateLogFile(path);
            Assert.True(DataLogger.IsLogFileCreated);
            DataLogger.WriteContentToLogFileWithoutNewLine("no-newline");

            Assert.True(DataLogger.FlushDataLogger());
            string log = ReadLog(path);
            // The entry buffered before the file existed and the next entry must get consecutive
            // numbers.
            Assert.Equal(LineNumber(log, "before-file") + 1, LineNumber(log, "no-newline"));
            // Without a newline, the timestamp and closing dashes still follow, but on the next
            // line.
            Assert.Matches(@"no-newline \r\nat .+ ------", log);

            DataLogger.FlushDataLogger();
            // A second flush with nothing new must leave the file unchanged.
            Assert.Equal(log, ReadLog(path));

            DataLogger.WriteContentToLogFile("at-close", false);
            DataLogger.CloseLogFile();
            Assert.False(DataLogger.IsLogFileCreated);
            // Once the file is closed, a flush reports false.
            Assert.False(DataLogger.FlushDataLogger());
            log = ReadLog(path);
            // The buffered entry must not be written again by the close.
            Assert.Single(Regex.Matches(log, "before-file").Cast<Match>());
            Assert.Contains("at-close at ", log);
        }

        /// <summary>
        /// Each row checks one flag pair. The leading dash line adds "&gt;------ " in front and "
        /// ------" at the end; the timestamp adds " at &lt;time&gt;".
        /// </summary>
        [Theory]
        [InlineData(true, true, PermissibleColor.Red, @"^>------ shaped at .+ ------$")]
        [InlineData(false, true, PermissibleColor.Green, @"^shaped at .+(?<! ------)$")]
        [InlineData(true, false, PermissibleColor.Blue, @"^>------ shaped ------$")]
        [InlineData(false, false, PermissibleColor.Yellow, @"^shaped$")]
        public void OnScreenCopyIsShapedAndColoured(bool leadingDashLine, bool timeStamp, PermissibleColor color, string pattern)
        {
            RecordingOutput output = RecordingOutput.Instance;
            // The recorder is one shared instance, so earlier tests' messages are cleared first.
            output.Messages.Clear();

            DataLogger.WriteContentToLogFile("shaped", true, color, leadingDashLine, timeStamp);
            DataLogger.WriteContentToLogFile("file only", false, color, leadingDashLine, timeStamp);

            // Only the call with the on-screen flag set reaches the output.
            Assert.Single(output.Messages);
            Assert.Matches(pattern, output.Messages[0].Key);
            Assert.Equal(color, output.Messages[0].Value);
        }
    }
}
