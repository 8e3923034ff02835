/*
 * Buffers numbered, timestamped log entries in a static list and, when asked, also shows them
 * through an IMessageOutput instance fetched from GlobalInstanceHelper. Entries reach disk only
 * when FlushDataLogger or CloseLogFile runs, and only if CreateLogFile has opened a writer first.
 * Until then they stay in memory. All state is static, so every caller shares one log, one counter
 * and one writer. Written entries remain in the list and are only flagged, so later writes skip
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace CommonHelper
{
    public static class DataLogger
    {
        #region Private variables
        /// <summary>
        /// Null until CreateLogFile succeeds and again after CloseLogFile; while it is null, new
        /// entries are only buffered.
        /// </summary>
        static StreamWriter _streamWriter = null;

        /// <summary>
        /// Holds every entry added since the class loaded, written or not; WriteToFile uses each
        /// item's flag to skip lines it already wrote.
        /// </summary>
        static IList<DataItem> _content = new List<DataItem>();

        /// <summary>
        /// Shared by both write methods and never reset, so entry numbers start at 1 and keep
        /// rising across log files.
        /// </summary>
        static int _logLineCount = 0;

        /// <summary>
        /// Resolved lazily on the first on-screen message and then reused; if nothing is
        /// registered, Resolve gives null, the OutputMessage call throws inside the try, and the
        /// screen message is dropped while the buffered entry stays.
        /// </summary>
        private static IMessageOutput _messageOutput = null;
        #endregion Private variables

        #region DataItem class
        private class DataItem
        {
            public string Content
            {
                get;
                set;
            }

            /// <summary>
            /// Set by WriteToFile right after the line is written, which keeps a later flush from
            /// writing the same entry twice.
            /// </summary>
            public bool IsWritedToFile
            {
                get;
                set;
            }
        }
        #endregion DataItem class end

        #region Public methods

        /// <summary>
        /// Opens the file in append mode, so earlier content is kept; on any exception the writer
        /// stays null without a report, which IsLogFileCreated exposes.
        /// </summary>
        public static void CreateLogFile(string path)
        {
            try
            {
                _streamWriter = new StreamWriter(path, true);
            }
            catch (Exception)
            {
                _streamWriter = null;
            }
        }

        public static void WriteContentToLogFileWithoutNewLine(string content)
        {
            try
            {
                _logLineCount++;
                // Puts a line break after the content, so the timestamp starts a second line with
                // no trailing break; for example, entry 3 with "Start" gives "3>------ Start " and
                // then "at <time> ------". This method never sends anything to the message output.
                string data = string.Format("{0}>------ {1} \r\nat {2} ------", _logLineCount, content, DateTime.Now.ToLocalTime());

                _content.Add(new DataItem()
                {
                    Content = data,
                    IsWritedToFile = false,
                });
 
            }
            catch (Exception)
            { 
            
            }
        }

        public static void WriteContentToLogFile(string content, bool isForOutMessage = true, PermissibleColor permissibleColor = PermissibleColor.Black, bool outPutLeadingDashLine = true, bool addTimeStamp = true)
        {
            try
            {
                _logLineCount++;
                // The format ends with "\r\n", and WriteLine adds another break, so each entry in
                // the file is followed by a blank line.
                string data = string.Format("{0}>------ {1} at {2} ------\r\n", _logLineCount, content, DateTime.Now.ToLocalTime());

                _content.Add(new DataItem()
                {
                    Content = data,
                    IsWritedToFile = false,
                });
                // The entry is buffered whatever these flags say; the flags only shape the
                // separate on-screen text, which has no entry number.
                if (isForOutMessage)
                {
                    if (_messageOutput == null)
                    {
                        _messageOutput = GlobalInstanceHelper.Resolve<IMessageOutput>();
                    }

                    // Four layouts follow; for example, content "Done" with addTimeStamp false and
                    // outPutLeadingDashLine true shows ">------ Done ------".
                    if (addTimeStamp)
                    {
                        if (outPutLeadingDashLine)
                        {
                            string outPutData = string.Format(">------ {0} at {1} ------", content, DateTime.Now.ToLocalTime());
                            _messageOutput.OutputMessage(outPutData, permissibleColor);
                        }
                        else
                        {
                            string outPutData = string.Format("{0} at {1}", content, DateTime.Now.ToLocalTime());
                            _messageOutput.OutputMessage(outPutData, permissibleColor);
                        }
                    }
                    else
                    {
                        if (outPutLeadingDashLine)
                        {
                            string outPutData = string.Format(">------ {0} ------", content);
                            _messageOutput.OutputMessage(outPutData, permissibleColor);
                        }
                        else
                        {
                            _messageOutput.OutputMessage(content, permissibleColor);
                        }
                    }
                }
               
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Writes any pending entries before closing; entries logged afterwards stay buffered until
        /// another CreateLogFile call. The write result is ignored.
        /// </summary>
        public static void CloseLogFile()
        {
            if (_streamWriter != null)
            {
                WriteToFile(_content, _streamWriter);
                _streamWriter.Close();
                _streamWriter = null;
            }
        }

        /// <summary>
        /// Returns true whenever a writer is open and the list is non-empty, even if nothing new
        /// was pending or the write failed; otherwise it returns false.
        /// </summary>
        public static bool FlushDataLogger()
        {
            if (_streamWriter != null && _content != null && _content.Count > 0)
            {
                try
                {
                    DataLogger.WriteToFile(_content, _streamWriter);
                }
                catch (Exception)
                { 
                
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes unflagged entries in list order and flags each one, then flushes; on an exception
        /// it stops and returns false, and entries written before the failure stay flagged.
        /// </summary>
        static bool WriteToFile(IList<DataItem> content, StreamWriter streamWriter)
        {
            try
            {
                foreach (DataItem dataItem in content)
                {
                    if (!dataItem.IsWritedToFile)
                    {
                        streamWriter.WriteLine(dataItem.Content);
                        dataItem.IsWritedToFile = true;
                    }
                }
                
                streamWriter.Flush();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
           
        }        

        /// <summary>
        /// True only between a successful CreateLogFile and the next CloseLogFile.
        /// </summary>
        public static bool IsLogFileCreated
        {
            get
            {
                if (_streamWriter != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion Public methods
    }
}
