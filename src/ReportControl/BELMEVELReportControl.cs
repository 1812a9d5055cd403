/*
 * Wraps an ActiveX report grid in a user control and gives it a context menu that changes how the
 * grid looks: grid line styles and color, header visibility, frozen columns, grouping, hidden
 * columns, alignment, automatic sizing, preview, multi-line layout, row filtering and a reset. A
 * mouse press on the grid records the press point and refreshes every check mark from the grid's
 * current state. A following column header click stores that column in TrackingColumn and opens
 * the menu at the recorded point, and the per-column items act on TrackingColumn. Keyboard
 * shortcuts arrive through the grid's KeyDownEvent and call the same handlers as the menu. The
 * layout travels as a string: SaveSettings and LoadSettings round-trip it, and SetDefaults keeps a
 * snapshot that Reset View later reloads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using XtremeReportControl;

namespace SyneRen.ReportControl
{
    public partial class BELMEVELReportControl : UserControl
    {
        /// <summary>
        /// Point of the latest mouse press on the grid, shifted by the grid's Left and Top into
        /// this UserControl's client coordinates. Both HitTest and contextMenuStrip1.Show(this,
        /// point) receive it in that form. The grid is docked to fill at (0, 0), so in the current
        /// layout the shift adds nothing.
        /// </summary>
        public Point CurrentMousePosition = new Point();
        /// <summary>
        /// Holds the field chooser window. A visible instance is only focused again, and a new one
        /// replaces it once it is no longer visible, so at most one shown chooser belongs to this
        /// control.
        /// </summary>
        public frmFieldChooser afrmFieldChooser;
        /// <summary>
        /// Column whose header was clicked last. It is null until the first header click, and the
        /// alignment, grouping and column-removal items return without effect while it is null.
        /// </summary>
        public ReportColumn TrackingColumn;
        /// <summary>
        /// Filter window, handled like afrmFieldChooser: a visible instance is focused, and a
        /// hidden or closed one is replaced by a new form.
        /// </summary>
        private frmFilterRows afrmFilterRows;

        /// <summary>
        /// Layout string captured by SetDefaults and reloaded by ResetView. It stays null until
        /// SetDefaults runs.
        /// </summary>
        private String DefaultSettings { get; set; }

        public BELMEVELReportControl()
        {
            InitializeComponent();
            // These settings run after InitializeComponent because wndReportControl is created
            // there. ShowHeader true and ShowGroupBox false agree with the designer's initial
            // check marks, with Column Headers checked and Group by Box unchecked.
            this.wndReportControl.AllowColumnRemove = true;
            this.wndReportControl.AllowColumnResize = true;
            this.wndReportControl.AllowColumnReorder = true;
            this.wndReportControl.ShowHeader = true;
            this.wndReportControl.ShowGroupBox = false;
            this.wndReportControl.MultipleSelection = true;
        }

        /// <summary>
        /// Applies a saved layout and then brings the menu check marks back in line with the grid.
        /// The loaded layout can change preview mode, automatic sizing, the group box, the header
        /// and both grid styles without the menu knowing. An empty string skips the load and only
        /// resyncs the marks.
        /// </summary>
        public void LoadSettings(String Settings)
        {
            if (Settings != "")
            {
                this.wndReportControl.LoadSettings(Settings);
            }

            this.autoToolStripMenuItem.Checked = this.wndReportControl.PreviewMode;
            this.automaticColumnSizingToolStripMenuItem.Checked = this.wndReportControl.AutoColumnSizing;
            this.groupByBoxToolStripMenuItem.Checked = this.wndReportControl.ShowGroupBox;
            this.columnHeadersToolStripMenuItem.Checked = this.wndReportControl.ShowHeader;
            // All ten grid-style items are cleared first, so each switch below leaves at most one
            // item checked per direction. A style that matches no case leaves that direction with
            // no item checked.
            this.horizontalSmallDotsToolStripMenuItem.Checked = false;
            this.noGridLinesToolStripMenuItem.Checked = false;
            this.largeDotsToolStripMenuItem.Checked = false;
            this.dashesToolStripMenuItem.Checked = false;
            this.solidToolStripMenuItem.Checked = false;
            this.smallDotsToolStripMenuItem.Checked = false;
            this.noGridLinesToolStripMenuItem1.Checked = false;
            this.largeDotsToolStripMenuItem1.Checked = false;
            this.dashesToolStripMenuItem1.Checked = false;
            this.solidToolStripMenuItem1.Checked = false;

            switch (this.wndReportControl.PaintManager.HorizontalGridStyle)
            {
                case XTPReportGridStyle.xtpGridSmallDots:
                    this.horizontalSmallDotsToolStripMenuItem.Checked = true;
                    break;
                case XTPReportGridStyle.xtpGridNoLines:
                    this.noGridLinesToolStripMenuItem.Checked = true;
                    break;
                case XTPReportGridStyle.xtpGridSolid:
                    this.solidToolStripMenuItem.Checked = true;
                    break;
                case XTPReportGridStyle.xtpGridDashes:
                    this.dashesToolStripMenuItem.Checked = true;
                    break;
                case XTPReportGridStyle.xtpGridLargeDots:
                    this.largeDotsToolStripMenuItem.Checked = true;
                    break;
            }

            switch (this.wndReportControl.PaintManager.VerticalGridStyle)
            {
                case XTPReportGridStyle.xtpGridSmallDots:
                    this.smallDotsToolStripMenuItem.Checked = true;
                    break;
                case XTPReportGridStyle.xtpGridNoLines:
                    this.noGridLinesToolStripMenuItem1.Checked = true;
                    break;
                case XTPReportGridStyle.xtpGridSolid:
                    this.solidToolStripMenuItem1.Checked = true;
                    break;
                case XTPReportGridStyle.xtpGridDashes:
                    this.dashesToolStripMenuItem1.Checked = true;
                    break;
                case XTPReportGridStyle.xtpGridLargeDots:
                    this.largeDotsToolStripMenuItem1.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Returns the grid's own layout string, in the same format that LoadSettings accepts. Any
        /// exception from the grid reaches the caller.
        /// </summary>
        public String SaveSettings()
        {
            try
            {
                return this.wndReportControl.SaveSettings();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Snapshots the current layout as the target of Reset View, used by both the menu item and
        /// Ctrl+F5. Call it after the columns are set up, because Reset View can only restore what
        /// was captured here.
        /// </summary>
        public void SetDefaults()
        {
            try
            {
                this.DefaultSettings = this.SaveSettings();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Opens the field chooser or brings it forward. When the form is missing or hidden, a new
        /// one is owned by the parent form and placed 60 pixels above the cursor in screen
        /// coordinates. The grid's FieldChooser is then bound to the chooser ActiveX on that form,
        /// and each new form is bound again.
        /// </summary>
        private void fieldChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.afrmFieldChooser == null)
            {
                this.afrmFieldChooser = new frmFieldChooser();
                this.afrmFieldChooser.Owner = this.ParentForm;
                Point point1 = new Point( MousePosition.X, MousePosition.Y);
                point1.Y = point1.Y - 60;
                this.afrmFieldChooser.Location = point1;
                this.afrmFieldChooser.Show(this);
                this.wndReportControl.FieldChooser = (FieldChooser)this.afrmFieldChooser.wndFieldChooser.GetOcx();
            }
            else
            {
                // A visible chooser is only focused; its position and its binding to the grid stay
                // unchanged.
                if (this.afrmFieldChooser.Visible == true)
                {
                    this.afrmFieldChooser.Select();
                    
                }
                else
                {
                    this.afrmFieldChooser = new frmFieldChooser();
                    this.afrmFieldChooser.Owner = this.ParentForm;
                    Point point1 = new Point( MousePosition.X, MousePosition.Y);
                    point1.Y = point1.Y - 60;
                    this.afrmFieldChooser.Location = point1;
                    this.afrmFieldChooser.Show(this);
                    this.wndReportControl.FieldChooser = (FieldChooser)this.afrmFieldChooser.wndFieldChooser.GetOcx();
                }
            }
            this.afrmFieldChooser.StartPosition = FormStartPosition.CenterParent;
            this.afrmFieldChooser.BringToFront();
            this.afrmFieldChooser.TopMost = false;
        }
      
        private void wndReportControl_RowRClick(object sender, AxXtremeReportControl._DReportControlEvents_RowRClickEvent e)
        {
            
        }

        private void wndReportControl_MouseDownEvent(object sender, AxXtremeReportControl._DReportControlEvents_MouseDownEvent e)
        {
            // The event's x and y are relative to the grid, and adding its Left and Top gives this
            // control's coordinates. For example, a press at (40, 10) on a grid sitting at (0, 0)
            // stores (40, 10).
            this.CurrentMousePosition.X = e.x;
            this.CurrentMousePosition.Y = e.y;
            this.CurrentMousePosition = new Point(e.x + this.wndReportControl.Left, e.y + this.wndReportControl.Top);
            // The marks are refreshed on every press so that they are current when a header click
            // opens the menu right after.
            this.UpdateContextMenu(this.CurrentMousePosition);
        }

        /// <summary>
        /// Reads grid state into the menu check marks. It hit-tests the point and stops when no
        /// column lies under it, leaving every mark as it was. Any exception raised while reading
        /// the grid is swallowed, so a failed refresh never interrupts the click that triggered it.
        /// </summary>
        private void UpdateContextMenu(Point CurrentMousePosition)
        {
            try
            {
                ReportHitTestInfo hit = this.wndReportControl.HitTest(CurrentMousePosition.X, CurrentMousePosition.Y);

                if (hit.Column == null) { return; }

                ReportColumn aReportColumn = hit.Column;
                centreToolStripMenuItem.Checked = false;
                leftToolStripMenuItem.Checked = false;
                rightToolStripMenuItem.Checked = false;

                // An alignment other than the three plain ones shows Center as checked. This
                // includes the word-break and icon-left values that Multi-line Layout assigns.
                switch (aReportColumn.Alignment)
                {
                    case XTPColumnAlignment.xtpAlignmentCenter:
                        this.centreToolStripMenuItem.Checked = true;
                        break;
                    case XTPColumnAlignment.xtpAlignmentLeft:
                        this.leftToolStripMenuItem.Checked = true;
                        break;
                    case XTPColumnAlignment.xtpAlignmentRight:
                        this.rightToolStripMenuItem.Checked = true;
                        break;
                    default:
                        this.centreToolStripMenuItem.Checked = true;
                        break;
                }

                this.dashesToolStripMenuItem.Checked = false;
                this.largeDotsToolStripMenuItem.Checked = false;
                this.noGridLinesToolStripMenuItem.Checked = false;
                this.horizontalSmallDotsToolStripMenuItem.Checked = false;
                this.solidToolStripMenuItem.Checked = false;

                // The horizontal switch falls back to checking Solid for a style it does not list.
                switch (this.wndReportControl.PaintManager.HorizontalGridStyle)
                {
                    case XTPReportGridStyle.xtpGridSmallDots:
                        this.horizontalSmallDotsToolStripMenuItem.Checked = true;
                        break;
                    case XTPReportGridStyle.xtpGridNoLines:
                        this.noGridLinesToolStripMenuItem.Checked = true;
                        break;
                    case XTPReportGridStyle.xtpGridSolid:
                        this.solidToolStripMenuItem.Checked = true;
                        break;
                    case XTPReportGridStyle.xtpGridDashes:
                        this.dashesToolStripMenuItem.Checked = true;
                        break;
                    case XTPReportGridStyle.xtpGridLargeDots:
                        this.largeDotsToolStripMenuItem.Checked = true;
                        break;
                    default:
                        this.solidToolStripMenuItem.Checked = true;
                        break;
                }

                this.dashesToolStripMenuItem1.Checked = false;
                this.largeDotsToolStripMenuItem1.Checked = false;
                this.noGridLinesToolStripMenuItem1.Checked = false;
                this.smallDotsToolStripMenuItem.Checked = false;
                this.solidToolStripMenuItem1.Checked = false;

                switch (this.wndReportControl.PaintManager.VerticalGridStyle)
                {
                    case XTPReportGridStyle.xtpGridSmallDots:
                        this.smallDotsToolStripMenuItem.Checked = true;
                        break;
                    case XTPReportGridStyle.xtpGridNoLines:
                        this.noGridLinesToolStripMenuItem1.Checked = true;
                        break;
                    case XTPReportGridStyle.xtpGridSolid:
                        this.solidToolStripMenuItem1.Checked = true;
                        break;
                    case XTPReportGridStyle.xtpGridDashes:
                        this.dashesToolStripMenuItem1.Checked = true;
                        break;
                    case XTPReportGridStyle.xtpGridLargeDots:
                        this.largeDotsToolStripMenuItem1.Checked = true;
                        break;
                    default:
                        this.solidToolStripMenuItem1.Checked = false;
                        break;
                }

                this.groupByBoxToolStripMenuItem.Checked = false;

                if (this.wndReportControl.ShowGroupBox == true)
                {
                    this.groupByBoxToolStripMenuItem.Checked = true;
                }

                this.automaticColumnSizingToolStripMenuItem.Checked = false;
                if (this.wndReportControl.AutoColumnSizing == true)
                {
                    this.automaticColumnSizingToolStripMenuItem.Checked = true;
                }

                autoToolStripMenuItem.Checked = false;
                if (wndReportControl.PreviewMode == true)
                {
                    autoToolStripMenuItem.Checked = true;
                }

                this.multiToolStripMenuItem.Checked = false;
                // Multi-line Layout counts as on only when the clicked column breaks words, the
                // alignment that multiToolStripMenuItem_Click assigns when turning it on.
                switch (aReportColumn.Alignment)
                {
                    case XTPColumnAlignment.xtpAlignmentWordBreak:
                        this.multiToolStripMenuItem.Checked = true;
                        break;
                }

                this.none0ToolStripMenuItem.Checked = false;
                this.freeze1ToolStripMenuItem.Checked = false;
                this.freeze2ToolStripMenuItem.Checked = false;
                this.freeze3ToolStripMenuItem.Checked = false;
                this.freeze4ToolStripMenuItem.Checked = false;
                this.freeze5ToolStripMenuItem.Checked = false;

                // Only counts 0 to 5 have a menu item. A larger FreezeColumnsCount leaves all six
                // items unchecked.
                switch (this.wndReportControl.FreezeColumnsCount)
                {
                    case 0:
                        this.none0ToolStripMenuItem.Checked = true;
                        break;
                    case 1:
                        this.freeze1ToolStripMenuItem.Checked = true;
                        break;
                    case 2:
                        this.freeze2ToolStripMenuItem.Checked = true;
                        break;
                    case 3:
                        this.freeze3ToolStripMenuItem.Checked = true;
                        break;
                    case 4:
                        this.freeze4ToolStripMenuItem.Checked = true;
                        break;
                    case 5:
                        this.freeze5ToolStripMenuItem.Checked = true;
                        break;
                }

                this.columnHeadersToolStripMenuItem.Checked = false;

                if (this.wndReportControl.ShowHeader == true)
                {
                    this.columnHeadersToolStripMenuItem.Checked = true;
                }

                this.groupByFieldToolStripMenuItem.Checked = false;

                // Checked when the grid is grouped by any column, not only by the one under the
                // pointer.
                if (this.wndReportControl.GroupsOrder.Count > 0)
                {
                    this.groupByFieldToolStripMenuItem.Checked = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the clicked header as the target of the per-column items. The menu then opens at
        /// the point recorded by the mouse press that came before this click.
        /// </summary>
        private void wndReportControl_ColumnClick(object sender, AxXtremeReportControl._DReportControlEvents_ColumnClickEvent e)
        {
            this.TrackingColumn = e.column;
            this.contextMenuStrip1.Show(this, this.CurrentMousePosition);
        }

        /// <summary>
        /// The check mark is toggled first and then copied to the grid, so the menu and
        /// ShowGroupBox end up equal.
        /// </summary>
        private void groupByBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.groupByBoxToolStripMenuItem.Checked = !this.groupByBoxToolStripMenuItem.Checked;
            this.wndReportControl.ShowGroupBox = this.groupByBoxToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Groups by the clicked column. The group box is switched on so the grouping is visible,
        /// and the column is appended to GroupsOrder after any existing groups. The column is then
        /// hidden from the column list, and Populate rebuilds the rows into the new groups.
        /// </summary>
        private void groupByFieldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.TrackingColumn != null)
            {
                this.wndReportControl.ShowGroupBox = true;
                this.groupByBoxToolStripMenuItem.Checked = true;
                this.wndReportControl.GroupsOrder.Add(this.TrackingColumn);
                this.TrackingColumn.Visible = false;
                this.wndReportControl.Populate();
            }
        }

        private void removeColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hides the column rather than deleting it, so the field chooser can bring it back.
            // Nothing happens if no header has been clicked yet, as when Ctrl+F1 opened the menu.
            if (this.TrackingColumn == null) { return; }
            this.TrackingColumn.Visible = false;
        }

        /// <summary>
        /// Lets the Shift+Alt+F5 key handler run the same code as the Best Fit menu item.
        /// </summary>
        private void BestFit()
        {
            this.bestFitToolStripMenuItem_Click(this, new EventArgs());
        }

        /// <summary>
        /// Sizes each column in Columns to its content, not only the clicked column.
        /// </summary>
        private void bestFitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach(ReportColumn aReportColumn in this.wndReportControl.Columns)
            {
                aReportColumn.BestFit();
            }
        }

        /// <summary>
        /// Sets the clicked column's alignment and keeps the three alignment marks exclusive.
        /// Populate then redraws existing rows with the new alignment. The Right and Center
        /// handlers below follow the same steps with their own value.
        /// </summary>
        private void leftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.TrackingColumn == null) { return; }
            this.TrackingColumn.Alignment = XTPColumnAlignment.xtpAlignmentLeft;
            this.leftToolStripMenuItem.Checked = true;
            this.rightToolStripMenuItem.Checked = false;
            this.centreToolStripMenuItem.Checked = false;
            this.wndReportControl.Populate();
        }

        private void rightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.TrackingColumn == null) { return; }
            this.TrackingColumn.Alignment = XTPColumnAlignment.xtpAlignmentRight;
            this.leftToolStripMenuItem.Checked = false;
            this.rightToolStripMenuItem.Checked = true;
            this.centreToolStripMenuItem.Checked = false;
            this.wndReportControl.Populate();
        }

        private void centreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.TrackingColumn == null) { return; }
            this.TrackingColumn.Alignment = XTPColumnAlignment.xtpAlignmentCenter;
            this.leftToolStripMenuItem.Checked = false;
            this.rightToolStripMenuItem.Checked = false;
            this.centreToolStripMenuItem.Checked = true;
            this.wndReportControl.Populate();
        }

        /// <summary>
        /// The check mark is toggled first and then copied to the grid, so the menu and
        /// AutoColumnSizing end up equal.
        /// </summary>
        private void automaticColumnSizingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.automaticColumnSizingToolStripMenuItem.Checked = !this.automaticColumnSizingToolStripMenuItem.Checked;
            this.wndReportControl.AutoColumnSizing = this.automaticColumnSizingToolStripMenuItem.Checked;
        }

        /// <summary>
        /// AutoPreview toggles the grid's PreviewMode in the same way.
        /// </summary>
        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.autoToolStripMenuItem.Checked = !this.autoToolStripMenuItem.Checked;
            this.wndReportControl.PreviewMode = this.autoToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Switches every column together between two layouts. One is word-break alignment with
        /// variable row height, and the other is icon-left alignment with fixed row height. Turning
        /// the layout off replaces any left, right or center alignment chosen earlier.
        /// FixedRowHeight is set inside the loop, so with no columns only the check mark flips.
        /// </summary>
        private void multiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.multiToolStripMenuItem.Checked = !this.multiToolStripMenuItem.Checked;
            foreach(ReportColumn aReportColumn in this.wndReportControl.Columns)
            {
                if (this.multiToolStripMenuItem.Checked == true)
                {
                    aReportColumn.Alignment = XTPColumnAlignment.xtpAlignmentWordBreak;
                    this.wndReportControl.PaintManager.FixedRowHeight = false;
                }
                else
                {
                    aReportColumn.Alignment = XTPColumnAlignment.xtpAlignmentIconLeft;
                    this.wndReportControl.PaintManager.FixedRowHeight = true;
                }
            }
        }

        private void freezeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// None clears the frozen columns and turns automatic sizing back on, while the items for 1
        /// to 5 turn it off. The freeze marks are not set here; UpdateContextMenu sets them from
        /// FreezeColumnsCount at the next mouse press.
        /// </summary>
        private void none0ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wndReportControl.AutoColumnSizing = true;
            this.wndReportControl.FreezeColumnsCount = 0;
        }

        /// <summary>
        /// The items for 2 to 5 below differ from this one only in the count they set.
        /// </summary>
        private void freeze1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wndReportControl.AutoColumnSizing = false;
            this.wndReportControl.FreezeColumnsCount = 1;
        }

        private void freeze2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wndReportControl.AutoColumnSizing = false;
            this.wndReportControl.FreezeColumnsCount = 2;
        }

        private void freeze3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wndReportControl.AutoColumnSizing = false;
            this.wndReportControl.FreezeColumnsCount = 3;
        }

        private void freeze4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wndReportControl.AutoColumnSizing = false;
            this.wndReportControl.FreezeColumnsCount = 4;
        }

        private void freeze5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wndReportControl.AutoColumnSizing = false;
            this.wndReportControl.FreezeColumnsCount = 5;
        }

        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void dateFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void horizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each horizontal style item sets the paint manager's style, checks itself and clears the
        /// other four marks. It then calls Redraw, because only painting changes and no rows need
        /// rebuilding.
        /// </summary>
        private void noGridLinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wndReportControl.PaintManager.HorizontalGridStyle = XTPReportGridStyle.xtpGridNoLines;
            this.noGridLinesToolStripMenuItem.Checked = true;
            this.horizontalSmallDotsToolStripMenuItem.Checked = false;
            this.largeDotsToolStripMenuItem.Checked = false;
            this.dashesToolStripMenuItem.Checked = false;
            this.solidToolStripMenuItem.Checked = false;
            this.wndReportControl.Redraw();
        }

        private void smallDotsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void largeDotsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wndReportControl.PaintManager.HorizontalGridStyle = XTPReportGridStyle.xtpGridLargeDots;
            this.horizontalSmallDotsToolStripMenuItem.Checked = false;
            this.noGridLinesToolStripMenuItem.Checked = false;
            this.largeDotsToolStripMenuItem.Checked = true;
            this.dashesToolStripMenuItem.Checked = false;
            this.solidToolStripMenuItem.Checked = false;
            this.wndReportControl.Redraw();
        }

        private void dashesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wndReportControl.PaintManager.HorizontalGridStyle = XTPReportGridStyle.xtpGridDashes;
            this.horizontalSmallDotsToolStripMenuItem.Checked = false;
            this.noGridLinesToolStripMenuItem.Checked = false;
            this.largeDotsToolStripMenuItem.Checked = false;
            this.dashesToolStripMenuItem.Checked = true;
            this.solidToolStripMenuItem.Checked = false;
            this.wndReportControl.Redraw();
        }

        private void solidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wndReportControl.PaintManager.HorizontalGridStyle = XTPReportGridStyle.xtpGridSolid;
            this.horizontalSmallDotsToolStripMenuItem.Checked = false;
            this.noGridLinesToolStripMenuItem.Checked = false;
            this.largeDotsToolStripMenuItem.Checked = false;
            this.dashesToolStripMenuItem.Checked = false;
            this.solidToolStripMenuItem.Checked = true;
            this.wndReportControl.Redraw();
        }

        /// <summary>
        /// Vertical counterpart of the horizontal handlers, acting on VerticalGridStyle. It uses
        /// the items ending in 1 plus smallDotsToolStripMenuItem, which is the vertical Small Dots.
        /// </summary>
        private void noGridLinesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.wndReportControl.PaintManager.VerticalGridStyle =XTPReportGridStyle.xtpGridNoLines;
            this.noGridLinesToolStripMenuItem1.Checked = true;
            this.smallDotsToolStripMenuItem.Checked = false;
            this.largeDotsToolStripMenuItem1.Checked = false;
            this.dashesToolStripMenuItem1.Checked = false;
            this.solidToolStripMenuItem1.Checked = false;
            this.wndReportControl.Redraw();
        }

        /// <summary>
        /// Wired to the vertical Small Dots item; the horizontal Small Dots item uses
        /// horizontalSmallDotsToolStripMenuItem_Click.
        /// </summary>
        private void smallDotsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.wndReportControl.PaintManager.VerticalGridStyle = XTPReportGridStyle.xtpGridSmallDots;
            this.noGridLinesToolStripMenuItem1.Checked = false;
            this.largeDotsToolStripMenuItem1.Checked = false;
            this.dashesToolStripMenuItem1.Checked = false;
            this.solidToolStripMenuItem1.Checked = false;
            this.smallDotsToolStripMenuItem.Checked = true;
            this.wndReportControl.Redraw();
        }

        private void largeDotsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.wndReportControl.PaintManager.VerticalGridStyle =XTPReportGridStyle.xtpGridLargeDots;
            this.smallDotsToolStripMenuItem.Checked = false;
            this.noGridLinesToolStripMenuItem1.Checked = false;
            this.largeDotsToolStripMenuItem1.Checked = true;
            this.dashesToolStripMenuItem1.Checked = false;
            this.solidToolStripMenuItem1.Checked = false;
            this.wndReportControl.Redraw();
        }

        private void dashesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.wndReportControl.PaintManager.VerticalGridStyle =XTPReportGridStyle.xtpGridDashes;
            this.smallDotsToolStripMenuItem.Checked = false;
            this.noGridLinesToolStripMenuItem1.Checked = false;
            this.largeDotsToolStripMenuItem1.Checked = false;
            this.dashesToolStripMenuItem1.Checked = true;
            this.solidToolStripMenuItem1.Checked = false;
            this.wndReportControl.Redraw();
        }

        private void solidToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.wndReportControl.PaintManager.VerticalGridStyle = XTPReportGridStyle.xtpGridSolid;
            this.smallDotsToolStripMenuItem.Checked = false;
            this.noGridLinesToolStripMenuItem1.Checked = false;
            this.largeDotsToolStripMenuItem1.Checked = false;
            this.dashesToolStripMenuItem1.Checked = false;
            this.solidToolStripMenuItem1.Checked = true;
            this.wndReportControl.Redraw();
        }

        /// <summary>
        /// Packs a color with red in the lowest byte, then green, then blue, which is the layout
        /// GridLineColor is written in here. Alpha is dropped. For example, R=0x12, G=0x34 and
        /// B=0x56 give 0x00563412.
        /// </summary>
        private uint RGB(Color color)
        {
            return ((uint)color.R | ((uint)color.G << 8) | ((uint)color.B << 16));
        }

        /// <summary>
        /// Inverse of RGB. For example, 0x00563412 gives R=0x12, G=0x34 and B=0x56 with full alpha,
        /// and bits above the low three bytes are ignored.
        /// </summary>
        private Color UnRGB(Int32 color)
        {
            return Color.FromArgb(color & 0xFF, (color & 0xFF00) >> 8, (color & 0xFF0000) >> 16);
        }

        private void gridLineColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current grid color, so that confirming without a change
            // keeps it. The grid is written and redrawn only when the dialog returns OK.
            this.colorDialog1.Color = this.UnRGB((Int32)this.wndReportControl.PaintManager.GridLineColor);

            if(this.colorDialog1.ShowDialog()==DialogResult.OK)
            {
                this.wndReportControl.PaintManager.GridLineColor = this.RGB(this.colorDialog1.Color);
                this.wndReportControl.Redraw();
            }
        }

        private void horizontalSmallDotsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.wndReportControl.PaintManager.HorizontalGridStyle = XTPReportGridStyle.xtpGridSmallDots;
            this.horizontalSmallDotsToolStripMenuItem.Checked = true;
            this.noGridLinesToolStripMenuItem.Checked = false;
            this.largeDotsToolStripMenuItem.Checked = false;
            this.dashesToolStripMenuItem.Checked = false;
            this.solidToolStripMenuItem.Checked = false;
            this.wndReportControl.Redraw();
        }

        /// <summary>
        /// Public entry used by the Ctrl+F key handler and open to the hosting form.
        /// </summary>
        public void ShowFilterTextBox()
        {
            this.filterTextToolStripMenuItem_Click(this, new EventArgs());
        }

        /// <summary>
        /// Opens the filter window or focuses it. A new form is placed 50 pixels right of and below
        /// this control's top-left corner on screen. StartPosition is set to Manual so that Left
        /// and Top take effect. The form is shown without an owner.
        /// </summary>
        private void filterTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.afrmFilterRows == null)
                {
                    this.afrmFilterRows = new frmFilterRows();
                    Point pos = this.PointToScreen(new Point(0, 0));
                    afrmFilterRows.StartPosition = FormStartPosition.Manual;
                    afrmFilterRows.Left = pos.X + 50;
                    afrmFilterRows.Top = pos.Y + 50;
                    // The filter form receives this control through Tag. frmFilterRows reads
                    // it from there.
                    afrmFilterRows.Tag = this;
                    afrmFilterRows.Show();
                }
                else
                {
                    if (afrmFilterRows.Visible == true)
                    {
                        afrmFilterRows.Select();
                    }
                    else
                    {
                        this.afrmFilterRows = new frmFilterRows();
                        Point pos = this.PointToScreen(new Point(0, 0));
                        afrmFilterRows.StartPosition = FormStartPosition.Manual;
                        afrmFilterRows.Left = pos.X + 50;
                        afrmFilterRows.Top = pos.Y + 50;
                        afrmFilterRows.Tag = this;
                        afrmFilterRows.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lets Ctrl+Shift+V run the same toggle as the Column Headers menu item.
        /// </summary>
        private void ShowHeaders()
        {
            this.columnHeadersToolStripMenuItem_Click(this, new EventArgs());
        }

        /// <summary>
        /// The check mark is toggled first and then copied to ShowHeader, so the menu and the grid
        /// stay equal.
        /// </summary>
        private void columnHeadersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.columnHeadersToolStripMenuItem.Checked = !this.columnHeadersToolStripMenuItem.Checked;
            this.wndReportControl.ShowHeader = this.columnHeadersToolStripMenuItem.Checked;
        }

        /// <summary>
        /// e.shift is a modifier sum, and the comments' values give Shift 1, Ctrl 2 and Alt 4, so 3
        /// means Ctrl+Shift and 5 means Shift+Alt. It is compared with ==, so pressing an extra
        /// modifier stops a match. Each branch tests a different keyCode, so one key press runs at
        /// most one action.
        /// </summary>
        private void wndReportControl_KeyDownEvent(object sender, AxXtremeReportControl._DReportControlEvents_KeyDownEvent e)
        {
            //CTRL + F
            if (e.shift == 2 && e.keyCode == (int)Keys.F)
            {
                this.ShowFilterTextBox();
            }//CTRL + SHIFT + V
            else if (e.shift == 3 && e.keyCode == (int)Keys.V)
            {
                this.ShowHeaders();
            }//SHIFT + ALT + F5
            else if (e.shift == 5 && e.keyCode == (int)Keys.F5)
            {
                this.BestFit();
            }
            // Ctrl+F1 opens the menu at the cursor in screen coordinates. TrackingColumn keeps
            // whatever header was clicked last, or null if none was.
            if (e.shift == 2 && e.keyCode == (int)Keys.F1)
            {
                this.contextMenuStrip1.Show(MousePosition);
            }//CTRL + F5
            if (e.shift == 2 && e.keyCode == (int)Keys.F5)
            {
                this.ResetView();
            }
        }

        private void BELMEVELReportControl_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        private void expandAllRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void BELMEVELReportControl_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void wndReportControl_Enter(object sender, EventArgs e)
        {
            
        }

        private void wndReportControl_MouseMoveEvent(object sender, AxXtremeReportControl._DReportControlEvents_MouseMoveEvent e)
        {
         
        }

        /// <summary>
        /// The menu item and Ctrl+F5 both end in ResetView.
        /// </summary>
        private void resetViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.ResetView();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reloads the snapshot taken by SetDefaults through LoadSettings, which also resyncs the
        /// menu check marks. Any exception reaches the caller.
        /// </summary>
        private void ResetView()
        {
            try
            {
                this.LoadSettings(this.DefaultSettings);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void BELMEVELReportControl_Load(object sender, EventArgs e)
        {

        }
    }
}
