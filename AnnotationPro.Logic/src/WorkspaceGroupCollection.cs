/*
 * Lists workspace groups and finds one by Guid with a linear scan, returning the first match or
 * null.
 */
using System;
using System.Collections.Generic;

namespace AnnotationPro.Logic
{
    public class WorkspaceGroupCollection : List<WorkspaceGroupObject>
    {
        public WorkspaceGroupCollection() { }

        public WorkspaceGroupObject GetById(Guid id)
        {
            foreach (WorkspaceGroupObject workspaceGroup in this)
            {
                if (workspaceGroup.Id == id)
                    return workspaceGroup;
            }
            return null;
        }

    }
}
