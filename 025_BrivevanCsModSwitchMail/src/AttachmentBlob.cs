namespace Brivevan.Cs.Mod.SwitchMail
{
    /// <summary>
    /// One entry of the attachment list: the name it is shown and saved under, the name (or message
    /// id) of the part it stands for, and which of the parts with that name it is.
    /// </summary>
    public class AttachmentBlob
    {
        public AttachmentBlob(string saveFilename, string originalName, int index)
        {
            SaveFilename = saveFilename;
            OriginalName = originalName;
            Index = index;
        }

        public string SaveFilename { get; }
        public string OriginalName { get; }
        public int Index { get; }

        public override string ToString()
        {
            return SaveFilename;
        }
    }
}
