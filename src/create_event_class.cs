using System.Diagnostics;

namespace The_Restart_Manager
{
    class create_event_class
    {
        /// <summary>
        /// Writes one entry to the Application event log under the source "The Restart Manager".
        /// </summary>
        public void create_event(string message, EventLogEntryType type, int event_id)
        {
            EventLog.WriteEntry("The Restart Manager", message, type, event_id);
        }
    }
}
