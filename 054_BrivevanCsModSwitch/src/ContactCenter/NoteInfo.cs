using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    /// <summary>
    /// One note of a call as the notes grid shows it: its lines, who wrote it and when.
    /// </summary>
    public class NoteInfo
    {
        public List<string> Note { get; set; } = new List<string>();

        public string Agent { get; set; } = "";

        public string Created { get; set; } = "";
    }
}
