namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// An owner whose whole layout state is one JSON text.
    /// </summary>
    public interface IJsonLayoutHandler
    {
        void RestoreLayout(string jsonLayout);
        string SaveLayout();
    }

    /// <summary>
    /// Keeps an IJsonLayoutHandler's JSON text under its layout identifier: saving asks the owner
    /// for the text, a loaded text reaches the owner on Update, and the defaults give it none.
    /// </summary>
    public class JsonLayoutHandler : ILayoutItem
    {
        private readonly IJsonLayoutHandler owner;
        private string loaded;

        public JsonLayoutHandler(IJsonLayoutHandler owner, LayoutFamily layoutFamily, string layoutIdentifier)
        {
            this.owner = owner;
            LayoutFamily = layoutFamily;
            LayoutIdentifier = layoutIdentifier;
        }

        public string LayoutIdentifier { get; }

        public LayoutFamily LayoutFamily { get; }

        public string LayoutParam
        {
            get { return owner.SaveLayout(); }
            set { loaded = value; }
        }

        public void SetDefaultValues()
        {
            loaded = null;
        }

        public void Update()
        {
            owner.RestoreLayout(loaded);
        }

        public int CompareTo(ILayoutItem item)
        {
            return LayoutFamily.CompareTo(item.LayoutFamily);
        }
    }
}
