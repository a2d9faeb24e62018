/*
 * Collects editor handlers and wires every registered one into each DirUserEditor it creates, so
 * they receive load, save and cancel events. It also relays each editor's Disposed event through
 * its own EditorDisposed event.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory
{
using System;
using System.Collections.Generic;
	
	public class EditorInitializer
	{
		public event EventHandler EditorDisposed;

		List<IEditorHandler> eventhandlers = new List<IEditorHandler>();

		public void Register(IEditorHandler handler)
		{
			this.eventhandlers.Add(handler);
		}

		public DirUserEditor CreateEditor()
		{
			DirUserEditor editordialog = new DirUserEditor();
			editordialog.Disposed += editor_Disposed;
			
			// Only handlers registered before CreateEditor runs are wired into that editor; a
			// later registration reaches only editors created afterwards.
			foreach (IEditorHandler handler in eventhandlers)
			{
				editordialog.UserLoad += handler.OnUserLoad;
				editordialog.UserSave += handler.OnUserSave;
				editordialog.UserCancel += handler.OnUserCancel;
			}

			return editordialog;
		}

		private void editor_Disposed(Object sender, EventArgs e)
		{
			if (EditorDisposed != null) EditorDisposed(sender, e);
		}
	}
}
