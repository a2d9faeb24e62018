#region using statements


#endregion

namespace Brivevan.Cs.App.Zydesk.Features.LinkCollection
{
    /// <summary>
    /// Localized texts for the link collection pod.
    /// </summary>
    public interface ILinkCollectionLanguage
    {
        /// <summary>
        /// Header of pod
        /// </summary>
        string Header { get; }
    }
}
