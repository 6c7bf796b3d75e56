namespace LanneVio.Logging
{
    using System;

    /// <summary>
    /// Defines the <see cref="LogData" />
    /// </summary>
    public class LogData
    {
        #region Properties

        /// <summary>
        /// Gets the DateTime.
        /// </summary>
        private DateTime DateTime { get; }

        /// <summary>
        /// Gets the Contents.
        /// </summary>
        public string Contents { get; }

        /// <summary>
        /// Gets the LogLevel.
        /// </summary>
        public LogType LogLevel { get; }

        /// <summary>
        /// Gets the CallerMemberName.
        /// </summary>
        public string CallerMemberName { get; }

        /// <summary>
        /// Gets the CallerFilePath.
        /// </summary>
        public string CallerFilePath { get; }

        /// <summary>
        /// Gets the CallerLineNumber.
        /// </summary>
        public int CallerLineNumber { get; }

        #endregion


        #region Initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="LogData"/> class.
        /// </summary>
        /// <param name="contents">The contents.</param>
        /// <param name="logLevel">The log level.</param>
        /// <param name="callerMemberName">The caller member name.</param>
        /// <param name="callerFilePath">The caller file path.</param>
        /// <param name="callerLineNumber">The caller line number.</param>
        public LogData(string contents, LogType logLevel, string callerMemberName, string callerFilePath, int callerLineNumber)
        {
            // Local time taken when the entry is created, not when it is written out.
            DateTime = DateTime.Now;
            // Values are stored as given; null text or paths stay null.
            Contents = contents;
            LogLevel = logLevel;
            CallerMemberName = callerMemberName;
            CallerFilePath = callerFilePath;
            CallerLineNumber = callerLineNumber;
        }

        #endregion
    }
}
