/*
 * Holds a workspace group with an Id, a Value and a Text that ToString returns.
 * WorkspaceItemCollection saves and loads only Id and Text.
 */
using System;

namespace AnnotationPro.Logic {
	public class WorkspaceGroupObject {
		/// <summary>
		/// Each instance gets a fresh Guid, and loading overwrites it with the stored id.
		/// </summary>
		private Guid id = Guid.NewGuid();

		public WorkspaceGroupObject() {
		}

		public Guid Id {
			get {
				return id;
			}
			set {
				id = value;
			}
		}


		private string text = string.Empty;
		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		private string value = string.Empty;
		public string Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		public override string ToString()
		{
			return this.Text;
		}
	}
}
