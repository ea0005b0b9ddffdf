/*
 * Checks that Logger writes errors to the Application event log with their LoggerEvents value as
 * the event id and the exception text added, while informative messages are not written under the
 * default settings.
 */
using System;
using System.Diagnostics;
using System.Linq;
using wssDigiDoc.Example;
using Xunit;

namespace wssDigiDoc.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void ErrorsGoToTheEventLogWithTheirIdAndExceptionButInformationDoesNotByDefault()
        {
            const string source = "LoggerTests";
            // The event source must exist before the logger can write under it.
            FeatureReceiverHelper.CreateEventLogSource(source);
            // A new mark in both messages separates this run's entries from older entries in the
            // shared log.
            string mark = Guid.NewGuid().ToString("N");
            Logger logger = new Logger(source);

            logger.LogInformative("informative {0}", mark);
            logger.LogError(LoggerEvents.CopyFileError, new InvalidOperationException("broken"), "copy of {0} failed", mark);

            EventLogEntry[] entries = Host.EventLogEntries(source).Where(e => e.Message.Contains(mark)).ToArray();
            // Single shows that the informative call wrote nothing: only the error entry carries
            // the mark.
            EventLogEntry error = Assert.Single(entries);
            Assert.Equal(EventLogEntryType.Error, error.EntryType);
            Assert.Equal((long)LoggerEvents.CopyFileError, error.InstanceId);
            // The message is the event name, " : ", the formatted text, and then the exception
            // details after a blank line.
            Assert.StartsWith("CopyFileError : copy of " + mark + " failed\n\n Exception details: \nSystem.InvalidOperationException: broken", error.Message);
        }
    }
}
