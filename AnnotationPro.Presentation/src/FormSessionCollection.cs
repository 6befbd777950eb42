/*
 * Lists the .antses files found in a folder and, when one is picked, opens that file into a new
 * event collection shown read-only in the grid. The folder path is kept from construction so each
 * pick can rebuild the full path from the bare name listed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Browses the sessions (.antses files) of the session folder: picking one shows its events.
    /// </summary>
    public partial class FormSessionCollection : Form
    {
        private readonly string sessionDirectory;

        public FormSessionCollection(string sessionDirectory)
        {
            InitializeComponent();
            this.sessionDirectory = sessionDirectory;

            foreach (string fileName in Directory.GetFiles(sessionDirectory, "*.antses"))
                listBoxSessions.Items.Add(Path.GetFileName(fileName));
        }

        private void listBoxSessions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each pick builds a fresh collection and replaces the grid's data source, rather than
            // reloading the previous one.
            SessionEventCollection sessionEvents = new SessionEventCollection();
            sessionEvents.Open(Path.Combine(sessionDirectory, (string)listBoxSessions.SelectedItem));
            dataGridViewEvents.DataSource = sessionEvents;
        }
    }
}
