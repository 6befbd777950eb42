/*
 * Keeps a linear history of deep copies of an annotation's layers so edits can be undone and
 * redone. When the attached synchronizer reports a modification from another sender, Save appends
 * a snapshot; when it reports a changed annotation, the history is cleared. Undo and Redo move a
 * cursor through the history, and Load writes a fresh copy of the selected snapshot back and
 * raises AnnotationModified with this server as sender.
 */
using AnnotationPro.Logic;
using static AnnotationPro.Shared.EventHandlers;
using System;
using System.Collections.Generic;

namespace AnnotationPro.Presentation
{
    public class UndoRedoServer : System.ComponentModel.Component
    {
        private Synchronizer synchronizer;
        private System.ComponentModel.IContainer components;

        public Synchronizer Synchronizer
        {
            get { return synchronizer; }
            set
            {
                synchronizer = value;
                if (synchronizer != null)
                {
                    synchronizer.AnnotationModified += new AnnotationPro.Shared.EventHandlers.ChangedHandler(synchronizer_AnnotationModified);
                    synchronizer.AnnotationChanged += new AnnotationPro.Shared.EventHandlers.AnnotationChangedHandler(synchronizer_AnnotationChanged);
                }
            }
        }

        public bool Enabled { get; set; } = true;

        private List<LayerCollection> stack = new List<LayerCollection>();
        /// <summary>
        /// Cursor into stack marking the snapshot that matches the live layers; Clear sets it to -1
        /// for an empty history.
        /// </summary>
        private int currentIndex;
        public event ModifiedHandler AnnotationModified;

        public UndoRedoServer()
        {
            InitializeComponent();
        }

        public UndoRedoServer(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public void Clear()
        {
            stack.Clear();
            currentIndex = -1;
        }

        private void synchronizer_AnnotationChanged(object sender, AnnotationPro.Shared.EventHandlers.AnnotationChangedEventArgs e)
        {
            Clear();
        }

        private void synchronizer_AnnotationModified(object sender, System.EventArgs e)
        {
            // Events sent by this server are skipped, so relaying a restore does not record it as
            // a new snapshot.
            if (sender == this) return;
            Save();
        }

        public void Save()
        {
            if (this.Synchronizer == null || this.Synchronizer.DataServer == null || !this.Enabled)
                return;
            LayerCollection copy = this.Synchronizer.DataServer.Annotation.Layers.Copy(true, true);
            // Anything past the cursor is redo history that a new edit makes unreachable; with 4
            // snapshots and the cursor at 1, indices 3 and 2 are removed, the copy becomes index
            // 2, and the cursor moves to 2.
            if (this.currentIndex < this.stack.Count - 1)
            {
                for (int index = this.stack.Count - 1; index > this.currentIndex; --index)
                    this.stack.RemoveAt(index);
            }
            this.stack.Add(copy);
            this.currentIndex = this.stack.Count - 1;
        }

        private void Load()
        {
            if (this.Synchronizer == null || this.Synchronizer.DataServer == null || (this.stack.Count == 0 || this.currentIndex == -1))
                return;
            // A new copy is written back, so later edits to the live layers cannot change the
            // stored snapshot.
            this.Synchronizer.DataServer.Annotation.Layers = this.stack[this.currentIndex].Copy(true, true);
            if (this.AnnotationModified != null)
                this.AnnotationModified(this, new EventArgs());
        }

        #region Properties

        public LayerCollection LastAnnotation
        {
            get { return stack.Count == 0 || currentIndex > stack.Count - 1 ? null : stack[currentIndex]; }
        }
        #endregion

        public void Undo()
        {
            // Index 0 is the oldest snapshot, so there is nothing earlier to restore.
            if (this.currentIndex <= 0)
                return;
            --this.currentIndex;
            this.Load();
        }

        public void Redo()
        {
            // At the newest snapshot there is nothing to redo.
            if (this.currentIndex >= this.stack.Count - 1)
                return;
            ++this.currentIndex;
            this.Load();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
