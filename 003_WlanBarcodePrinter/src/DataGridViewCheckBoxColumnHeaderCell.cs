/*
 * Draws a checkbox in a grid column header and, when that box is clicked, flips its state, writes
 * it into the first cell of every row, then raises OnHeaderCheckBoxClick. OnMouseDown checks the
 * press against the box rectangle from the last Paint, and OnClick acts on that result, so
 * hit-testing depends on the header having been painted first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WlanBarcodePrinter
{
    class DataGridViewCheckBoxColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        private bool _checkState;
        /// <summary>
        /// Holds the checkbox area relative to the cell's top-left corner, matching the
        /// cell-relative mouse coordinates, and is replaced by a 15x15 box on each Paint.
        /// </summary>
        private System.Drawing.Rectangle chkRANGE = new System.Drawing.Rectangle(0, 0, 5, 5);

        private bool InRange;
        int ColNo;
        int RowNo;

        public bool CheckState
        {
            get { return _checkState; }
            set { _checkState = value; }
        }
        public delegate void ClickHeaderCheckBoxHandler(object sender, CheckBoxHeaderEventArgs e);
        public event ClickHeaderCheckBoxHandler OnHeaderCheckBoxClick;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Passing an empty value instead of the header text means only the checkbox is drawn.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, "", formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            SizeF szText = graphics.MeasureString(Convert.ToString(""), cellStyle.Font);

            Point pt = new Point();

            pt.X = Convert.ToInt16(cellBounds.X + ((cellBounds.Width - szText.Width) / 2) + 5);
            // Centers a 12-pixel box vertically; for a cell at Y 0 with height 22, pt.Y is 5.
            pt.Y = cellBounds.Y + (cellBounds.Height - 12) / 2;

            // Narrow columns pull the box 5 pixels left so it stays inside the cell.
            if (cellBounds.Width < 30)
                pt.X -= 5;

            chkRANGE = new Rectangle(pt.X - cellBounds.X, pt.Y - cellBounds.Y, 15, 15);

            System.Windows.Forms.VisualStyles.CheckBoxState cbState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
            if (_checkState == true)
            {
                cbState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
            }
            else
                cbState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;

            //Draw CheckBox
            System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(graphics, pt, cellBounds, "", cellStyle.Font, false, cbState);
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Recorded here so the following OnClick can tell whether the press landed on the box.
            InRange = chkRANGE.Contains(e.Location.X, e.Location.Y);
        }

        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            ColNo = e.ColumnIndex;
            RowNo = e.RowIndex;

            base.OnClick(e);

            // Clicks elsewhere on the header leave the state unchanged.
            if (InRange)
            {
                _checkState = !_checkState;
                this.RaiseCheckBoxCheckedChanged(EventArgs.Empty);
            }
        }

        protected override void OnDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnDoubleClick(e);
            // Raises again without toggling, so the rows receive the current state once more.
            this.RaiseCheckBoxCheckedChanged(EventArgs.Empty);
        }

        void RaiseCheckBoxCheckedChanged(EventArgs e)
        {
            Console.WriteLine(_checkState);
            // Args are delivered to OnHeaderCheckBoxClick once the rows have the value.
            CheckBoxHeaderEventArgs args = new CheckBoxHeaderEventArgs();
            args.Checked = _checkState;
            args.ColNo = ColNo;
            args.RowNo = RowNo;

            // Always writes column 0, whichever column this header belongs to.
            foreach (DataGridViewRow row in DataGridView.Rows)
            {

                row.Cells[0].Value = _checkState;
            }

            if (OnHeaderCheckBoxClick != null)
            {
                OnHeaderCheckBoxClick(this, args);
            }
        }
    }
}
