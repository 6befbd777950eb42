using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// The session log: records the events of a session and saves them in the session's .antses file.
    /// The file is written after every event, so the log survives a session that is never stopped.
    /// </summary>
    public class SessionEventComponent : Component
    {
        // Null while no session runs; events outside a session are not recorded.
        private SessionEventCollection sessionEvents;

        public SessionEventComponent()
        {
        }

        public SessionEventComponent(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Starts a new log in the session directory, named by the start time and the session
        /// name, e.g. "20240131093000-corpus.antses" (or "…-SessionEvents.antses" without a name).
        /// When the user must authorize the session, the user is asked who they are.
        /// </summary>
        public void Start(bool userMustAuthorize, string sessionDirectory, string sessionName)
        {
            string name = string.IsNullOrEmpty(sessionName) ? "SessionEvents" : sessionName;
            sessionEvents = new SessionEventCollection();
            sessionEvents.FilePath = Path.Combine(sessionDirectory, DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + name + ".antses");

            AddSessionEvent("Session Started", sessionName, Environment.UserName, string.Empty, string.Empty);

            if (userMustAuthorize)
                PromptUserInfo();
        }

        public void AddSessionEvent(string name, string param1, string param2, string param3, string description)
        {
            if (sessionEvents == null)
                return;

            sessionEvents.Add(new SessionEventObject
            {
                Name = name,
                Param1 = param1,
                Param2 = param2,
                Param3 = param3,
                Description = description
            });
            sessionEvents.Save(sessionEvents.FilePath);
        }

        /// <summary>
        /// Asks the user's name and logs it; outside a session there is nothing to log it in.
        /// </summary>
        public void PromptUserInfo()
        {
            if (sessionEvents == null)
                return;

            using (FormLabel form = new FormLabel())
            {
                form.Information = "Your name:";
                if (form.ShowDialog() == DialogResult.OK)
                    AddSessionEvent("User Info", form.Label, string.Empty, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Logs the end and closes the log; a later Start begins a new file.
        /// </summary>
        public void Stop()
        {
            AddSessionEvent("Session Stopped", string.Empty, string.Empty, string.Empty, string.Empty);
            sessionEvents = null;
        }
    }
}
