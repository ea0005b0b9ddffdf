/*
 * Registers a Windows event log source under the Application log, creating it only when no source
 * with that name exists.
 */
using System.Diagnostics;
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Utilities;

namespace wssDigiDoc
{
	public class FeatureReceiverHelper
	{
		public static void CreateEventLogSource(string sourceName)
		{
			if (!EventLog.SourceExists(sourceName))
			{
				EventLog.CreateEventSource(sourceName, "Application");
			}
        }
	}


}
