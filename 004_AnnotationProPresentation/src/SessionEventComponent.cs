using System;
using System.ComponentModel;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// The session log: records the events of a session and saves them in the session's .antses file.
    /// </summary>
    public class SessionEventComponent : Component
    {
        public SessionEventComponent()
        {
        }

        public SessionEventComponent(IContainer container)
        {
            container.Add(this);
        }

        public void Start(bool userMustAuthorize, string sessionDirectory, string sessionName)
        {
            throw new NotImplementedException();
        }

        public void AddSessionEvent(string name, string param1, string param2, string param3, string description)
        {
            throw new NotImplementedException();
        }

        public void PromptUserInfo()
        {
            throw new NotImplementedException();
        }

        public void Stop()
        {
            throw new NotImplementedException();
        }
    }
}
