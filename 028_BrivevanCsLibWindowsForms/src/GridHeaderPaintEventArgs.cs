/*
 * Carries the header colors and default font alongside the graphics and clip rectangle of
 * PaintEventArgs for column header painting. Tooltips go straight to the grid's tooltip handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class GridHeaderPaintEventArgs<T> : PaintEventArgs
        where T : class, IEquatable<T>
    {
        private Grid<T> grid;
        private Color backColor;
        public Color BackColor { get { return backColor;} }
        private Color borderColor;
        public Color BorderColor { get { return borderColor;} }

        private Font defaultfont;
        public Font DefaultFont { get { return defaultfont;} }

        /// <summary>
        /// Reads and writes through to the grid, so a header painter that sets it changes the
        /// grid's header height.
        /// </summary>
        public int HeaderHeight { get { return grid.HeaderHeight;} set{ grid.HeaderHeight = value;} }

        /// <summary>
        /// Register a tool tip to be displayed when mouse hover a given area of the column
        /// </summary>
        /// <param name="text"></param>
        /// <param name="area"></param>
        public void RegisterTooltip(string text, Rectangle area)
        {
            grid.ToolTipHandler.Register(text, area);
        }

        public GridHeaderPaintEventArgs(Grid<T> grid, Graphics graphics, Rectangle clipRect, Color backColor, Color borderColor, Font defaultfont)
            : base(graphics, clipRect)
        {
            this.grid = grid;
            this.backColor = backColor;
            this.borderColor = borderColor;
            this.defaultfont = defaultfont;
        }
    }
}
