using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region interfaces
    /// <summary>
    /// An item taking part in a layout.
    /// </summary>
    public interface ILayoutItem : IComparable<ILayoutItem>
    {
        string LayoutIdentifier { get; }
        string LayoutParam { get; set; }
        /// <summary>
        /// LayoutFamily places the item in one of the ordered layout phases.
        /// </summary>
        LayoutFamily LayoutFamily { get; }
        void SetDefaultValues();
        void Update();
    }
    #endregion
}
