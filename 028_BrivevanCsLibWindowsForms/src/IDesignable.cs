using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// A designable control
    /// </summary>
    public interface IDesignable
    {
        /// <summary>
        /// The Enabled property chenges
        /// </summary>
        event EventHandler EnabledChanged;
        /// <summary>
        /// The Location property chenges
        /// </summary>
        event EventHandler LocationChanged;
        /// <summary>
        /// The Size property chenges
        /// </summary>
        event EventHandler SizeChanged;
        /// <summary>
        /// The control resize itself when designables changes or packaging changes.
        /// </summary>
        bool AutoExpand { get; }
        /// <summary>
        /// Identical to control Enabled property
        /// </summary>
        bool Enabled { get; set; }
        /// <summary>
        /// Identical to control Location property
        /// </summary>
        Point Location { get; set; }
        /// <summary>
        /// Identical to control Size property
        /// </summary>
        Size Size { get; set; }
        /// <summary>
        /// Identical to control MinimuSize property
        /// </summary>
        Size MinimumSize { get; }

        /// <summary>
        /// Sort index to designables.
        /// </summary>
        int DesignIndex { get; set; }
        /// <summary>
        /// Sizes of embedded designable sizes.
        /// </summary>
        int[] DesignablesSizes { get; set; }
        /// <summary>
        /// A designable enumeration.
        /// </summary>
        IEnumerable<IDesignable> Designables { get; }
        /// <summary>
        /// A designable count.
        /// </summary>
        int DesignablesCount { get; }

        // suspend size layout
        void SuspendLayout();
        // resume size layout
        void ResumeLayout();

        /// <summary>
        /// Synchronized the Control Anchor and the SuperAnchor property
        /// </summary>
        AnchorStyles DesignAnchor { get; set; }
        /// <summary>
        /// Expand simbolically to right (adding a parameter), increasing the width
        /// </summary>
        /// <param name="dx">The added length</param>
        void AddToLeft(int dx);
        /// <summary>
        /// Expand simbolically to right (adding a parameter), increasing the width
        /// </summary>
        /// <param name="dx">The added length</param>
        void AddToRight(int dx);
        /// <summary>
        /// Expand simbolically to top (adding a parameter), increasing the height
        /// </summary>
        /// <param name="dy">The added length</param>
        void AddToTop(int dy);
        /// <summary>
        /// Expand simbolically to bottom (adding a parameter), increasing the height
        /// </summary>
        /// <param name="dy">The added length</param>
        void AddToBottom(int dy);

        /// <summary>
        /// Invalidate control
        /// </summary>
        void Invalidate();
        /// <summary>
        /// Invalidate control
        /// </summary>
        void Invalidate(bool children);
    }

}
