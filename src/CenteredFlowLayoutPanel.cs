/*
 * Lays out a panel's children in a centered grid of equal cells: the panel supplies a custom
 * layout engine, which sizes every cell to the widest and tallest child, fits as many cells per
 * row as the width allows, spreads children evenly over the rows and centers each row.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace Trials_of_Mana_Save_Manager
{
    class CenteredFlowLayoutPanel : Panel
    {
        CenteredFlowLayout layoutEngine;
        /// <summary>
        /// Created on first request and reused for every later layout pass.
        /// </summary>
        public override LayoutEngine LayoutEngine
        {
            get
            {
                if (layoutEngine == null)
                    layoutEngine = new CenteredFlowLayout();
                return layoutEngine;
            }
        }
    }

    class CenteredFlowLayout : LayoutEngine
    {
        public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
        {
            Control parent = container as Control;
            if (parent.Controls.Count == 0)
                return false;

            Rectangle bounds = parent.DisplayRectangle;
            int largestWidth = 0, largestHeight = 0;

            foreach (Control child in parent.Controls)
            {
                if (child.AutoSize)
                {
                    // Auto-sized children are resized first so the cell size computed below
                    // reflects their current preferred size.
                    child.Size = child.GetPreferredSize(bounds.Size);
                }
                if (child.Width > largestWidth)
                {
                    largestWidth = child.Width;
                }
                if (child.Height > largestHeight)
                {
                    largestHeight = child.Height;
                }
            }

            if (largestWidth == 0)
                return false;

            // If the panel is narrower than one cell, numOnRow is 0 and every child goes on a
            // single row.
            int numOnRow = (bounds.Width / largestWidth);
            int numRows = 1;

            if (numOnRow != 0)
            {
                numRows = parent.Controls.Count / numOnRow;
                if (parent.Controls.Count % numOnRow != 0)
                    numRows++;
            }

            // Rows are balanced rather than filled: 7 children with room for 3 per row give 3
            // rows, baseOnRow 2 and remainder 1, so the rows hold 3, 2 and 2.
            int baseOnRow = (parent.Controls.Count / numRows);
            int remainder = parent.Controls.Count - (baseOnRow * numRows);

            int Y = bounds.Y;
            int countOfControls = 0;

            for (int row = 0; row < numRows; row++)
            {
                int numOnThisRow = baseOnRow;
                if (remainder > 0)
                {
                    numOnThisRow++;
                    remainder--;
                }

                // Half the row's unused width becomes the left margin, which centers the row in
                // the display rectangle.
                int startingX = ((bounds.Width - (largestWidth * numOnThisRow)) / 2) + bounds.X;

                for (int column = 0; column < numOnThisRow; column++)
                {
                    parent.Controls[countOfControls].Location = new Point(startingX + (column * largestWidth), Y);
                    countOfControls++;
                }
                Y += largestHeight;
            }

            // False tells the caller that the parent needs no further layout pass.
            return false;
        }
    }
}
