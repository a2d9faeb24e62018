/*
 * Code-behind for a WPF user control that holds a collection of channel notes, the currently
 * selected note, and a set of label strings. When the delete button is clicked, it logs the
 * clicked element's type and the current note's message to the console, then raises DeleteNote
 * with plain EventArgs, so a handler must read CurrentNote to learn which note is targeted.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public struct DailoutHNoteselper
    {
        public string dialoutText { get; set; }
        public string noteText { get; set; }
        public string onBehalfOfText { get; set; }

        public DailoutHNoteselper(string dialoutText, string noteText, string onBehalfOfText)
        {
            this.dialoutText = dialoutText;
            this.noteText = noteText;
            this.onBehalfOfText = onBehalfOfText;
        }
    }
    
    /// <summary>
    /// Interaction logic for NotesGrid.xaml
    /// </summary>
    public partial class NotesGrid : UserControl
    {
        public NotesGrid()
        {
            InitializeComponent();
           
        }
        private void DeleteButton_OnClick(object sender, RoutedEventArgs e)
        {
            Console.WriteLine(e.Source.GetType() + "---" + CurrentNote.Message);
            // The null-conditional call skips raising when nothing has subscribed.
            DeleteNote?.Invoke(this,new EventArgs());
        }
        
        public ObservableCollection<ChannelNote> Notes { get; set; }
        
        public event EventHandler DeleteNote = null;
        
        public ChannelNote CurrentNote { get; set; }

        /// <summary>
        /// Default label texts; being a struct, assigning Helper replaces all three strings
        /// together.
        /// </summary>
        public DailoutHNoteselper Helper { get; set; } = new DailoutHNoteselper("Dialout","Note", "On behalf of");
    }
}
