/*
 * Holds a list of session events that loads from and saves to XML session files through a typed
 * SessionDataSet, copying each event's fields row by row. Open reads a named file, or one picked
 * in a dialog, and appends its rows to the existing items without clearing them. Save builds a new
 * data set from every item and writes it out. The filePath field links the save calls: the
 * parameterless Save asks for a path only while it is empty, then reuses it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using AnnotationPro.Data;
namespace AnnotationPro.Logic
{
	public class SessionEventCollection: List<SessionEventObject>
	{
		private String filePath = String.Empty;
		public SessionEventCollection()
		{

		}

        #region Open
        public void Open(string fileName)
        {
            // A missing file is ignored silently, leaving the collection unchanged and raising no
            // error.
            if (!File.Exists(fileName))
            {
                return;
            }

            SessionDataSet dataSet = new SessionDataSet();
            dataSet.ReadXml(fileName);
            LoadData(dataSet);
            return;
        }
        public void Open()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Annotation Session Files (*.antses)|*.antses|All Files (*.*)|*.*||";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Open(dlg.FileName);
            }
            return;
        }
        private void LoadData(SessionDataSet dataSet)
        {
            if (dataSet == null)
            {
                return;
            }
            // Rows are appended after any items already present, so opening the same file twice
            // gives duplicate events.
            foreach (AnnotationPro.Data.SessionDataSet.SessionEventRow dataSetRow in dataSet.SessionEvent)
            {
               SessionEventObject sessionEvent = new SessionEventObject();
               sessionEvent.Id = dataSetRow.Id;
               sessionEvent.Date = dataSetRow.Date;
               sessionEvent.Name = dataSetRow.Name;
               sessionEvent.Param1 = dataSetRow.Param1;
               sessionEvent.Param2 = dataSetRow.Param2;
               sessionEvent.Param3 = dataSetRow.Param3;
               sessionEvent.Description = dataSetRow.Description;

               Add(sessionEvent);
            }


            return;
        }

        #endregion
        public string FilePath
        {
            get
            {
                return filePath;
            }
            set
            {
                filePath = value;
            }
        }

        #region Save
        public bool Save()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            
            // The dialog appears only while no path is stored; its default name is the current
            // time from year to second followed by "-SessionEvents".
            if (filePath == String.Empty)
            {
                dlg.Filter = "Annotation Session Files (*.antses)|*.antses|All Files (*.*)|*.*";
                dlg.FileName = System.DateTime.Now.ToString("yyyyMMddHHmmss") + "-SessionEvents";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // Keeping the chosen path means later Save calls write to the same file without
                // prompting.
                filePath = dlg.FileName;
            }

            return (Save(filePath));
        }
        public bool Save(String fileName)
        {
            SessionDataSet dataSet = new SessionDataSet();
            SaveData(dataSet);
            dataSet.WriteXml(fileName);
            // True is returned whenever WriteXml does not throw; false comes only from a cancelled
            // dialog in the parameterless Save.
            return true;
        }

        public void SaveData(SessionDataSet dataSet)
        {
            // A null data set is skipped; otherwise rows are added to whatever rows the set
            // already holds.
            if (dataSet == null)
            {
                return;
            }
            foreach (SessionEventObject sessionEvent in this)
            {
                dataSet.SessionEvent.AddSessionEventRow(sessionEvent.Id, sessionEvent.Date, sessionEvent.Name, 
                                                        sessionEvent.Param1, sessionEvent.Param2, sessionEvent.Param3,
                                                        sessionEvent.Description);
            }

        }
        #endregion 

        #region Find functions
        public SessionEventObject GetById(Guid id)
        {
            // Linear scan in list order; the first match wins and null means no event has this id.
            foreach (SessionEventObject sessionEvent in this)
            {
                if (sessionEvent.Id == id)
                {
                    return sessionEvent;
                }
            }
            return null;
        }

        public SessionEventObject GetByName(String name)
        {
            foreach (SessionEventObject sessionEvent in this)
            {
                // String equality here is ordinal and case-sensitive, so "Start" does not match
                // "start".
                if (sessionEvent.Name == name)
                {
                    return sessionEvent;
                }
            }
            return null;
        }
        #endregion Find functions
    }
}
