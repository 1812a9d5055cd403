/*
 * xUnit creates a new instance for each test, so every test gets a freshly built
 * BELMEVELReportControl with three columns and five records in its own window, and Dispose closes
 * every open form afterwards. The tests drive the control the way a user would, through a mouse
 * down on a hit-tested header cell, context-menu items found by their text with mnemonic
 * ampersands, and key presses. Each test then checks the grid's state or the menu's check marks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxXtremeReportControl;
using SyneRen.ReportControl;
using XtremeReportControl;
using Xunit;

namespace Tests
{
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// The first row gives the column captions and the other five rows become records; the
        /// cities form three groups: Berlin with one person, and Leeds and Oslo with two each.
        /// </summary>
        static readonly string[][] People =
        {
            new[] { "Name", "City", "Phone" },
            new[] { "Anna", "Oslo", "101" },
            new[] { "Ben", "Leeds", "102" },
            new[] { "Clara", "Oslo", "103" },
            new[] { "David", "Leeds", "104" },
            new[] { "Eva", "Berlin", "105" },
        };

        readonly BELMEVELReportControl Report = new BELMEVELReportControl();
        readonly AxReportControl Grid;
        readonly Form Window;

        public ReportTests()
        {
            Grid = Report.wndReportControl;
            for (int Index = 0; Index < People[0].Length; Index++) Grid.Columns.Add(Index, People[0][Index], 100, true);
            foreach (string[] Person in People.Skip(1))
            {
                ReportRecord Record = Grid.Records.Add();
                foreach (string Value in Person) Record.AddItem(Value);
            }
            Grid.Populate();
            Report.SetDefaults();
            Window = Host.Show(Report);
        }

        public void Dispose()
        {
            // ToList copies the collection first, because disposing a form removes it from
            // OpenForms during the loop. This also closes forms a test left open, such as the
            // filter form or the field chooser.
            foreach (Form Open in Application.OpenForms.Cast<Form>().ToList()) Open.Dispose();
        }

        ContextMenuStrip Menu
        {
            get { return Host.Field<ContextMenuStrip>(Report, "contextMenuStrip1"); }
        }

        ToolStripMenuItem Item(string Text)
        {
            // The search covers every submenu, so Single throws for a caption that appears twice,
            // such as "&Dashes" under both grid-line submenus; those captions go through the
            // two-argument overload.
            return Host.Items(Menu).OfType<ToolStripMenuItem>().Single(Candidate => Candidate.Text == Text);
        }

        ToolStripMenuItem Item(string Submenu, string Text)
        {
            return Item(Submenu).DropDownItems.OfType<ToolStripMenuItem>().Single(Candidate => Candidate.Text == Text);
        }

        ReportColumn Column(string Caption)
        {
            return Grid.Columns.Cast<ReportColumn>().Single(Candidate => Candidate.Caption == Caption);
        }

        /// <summary>A mouse down on the header cell of that column, which opens the context menu there.</summary>
        void ClickHeader(string Caption)
        {
            ReportColumn Target = Column(Caption);
            // Scans the grid in 10-pixel steps across and 5-pixel steps down the top 80 pixels,
            // and presses at the first point that hits the column; a hidden column or a hidden
            // header makes it throw.
            for (int X = 0; X < Grid.Width; X += 10)
            {
                for (int Y = 0; Y < 80; Y += 5)
                {
                    if (Grid.HitTest(X, Y).Column == Target)
                    {
                        Host.MouseDown(Grid, X, Y);
                        return;
                    }
                }
            }
            throw new InvalidOperationException("No header cell for " + Caption);
        }

        List<string> Names()
        {
            // Keeping only ReportRecord rows drops the group caption rows, and the names come out
            // in display order.
            return Grid.Rows.OfType<ReportRecord>().Select(Record => Record.Text(Column("Name"))).ToList();
        }

        [Fact]
        public void HeaderClickOpensTheMenuWithChecksThatMatchTheState()
        {
            // The state is set before the click so the menu's check marks can be compared with it;
            // for example, a freeze count of 2 checks "&2".
            Grid.PaintManager.VerticalGridStyle = XTPReportGridStyle.xtpGridDashes;
            Grid.FreezeColumnsCount = 2;
            Column("City").Alignment = XTPColumnAlignment.xtpAlignmentRight;

            ClickHeader("City");

            Assert.True(Menu.Visible);
            Assert.Same(Column("City"), Report.TrackingColumn);
            Assert.True(Item("&Right").Checked);
            Assert.False(Item("&Left").Checked);
            Assert.True(Item("&Horizontal", "S&olid").Checked);
            Assert.True(Item("&Vertical", "&Dashes").Checked);
            Assert.False(Item("&Vertical", "&No Grid Lines").Checked);
            Assert.True(Item("&2").Checked);
            Assert.True(Item("Column Header&s").Checked);
            Assert.False(Item("&Group by Box").Checked);
        }

        [Fact]
        public void ClicksOutsideTheHeaderOpenNoMenu()
        {
            Host.MouseDown(Grid, 10, Grid.Height - 5);

            Assert.False(Menu.Visible);
            Assert.Null(Report.TrackingColumn);
        }

        [Fact]
        public void GroupByThisFieldOrdersAndCaptionsTheRows()
        {
            ClickHeader("City");
            Item("Group &by This Field").PerformClick();

            Assert.True(Grid.ShowGroupBox);
            Assert.False(Column("City").Visible);
            // Captions are sorted by city, and within each group the records keep the order they
            // were added in, so Leeds lists Ben before David.
            Assert.Equal(new object[] { "City: Berlin", "City: Leeds", "City: Oslo" }, Grid.Rows.OfType<string>());
            Assert.Equal(new[] { "Eva", "Ben", "David", "Anna", "Clara" }, Names());

            // The item stays checked on another column's header, so its check mark follows whether
            // any grouping exists, not which column was clicked.
            ClickHeader("Name");
            Assert.True(Item("Group &by This Field").Checked);
        }

        [Fact]
        public void FilterRowsNarrowsTheRowsAsTheTextChanges()
        {
            // Press returns before the next line, so the filter form is still open while its text
            // box is changed.
            Host.Press(Grid, Keys.Control | Keys.F);
            TextBox Filter = Host.OpenForm<frmFilterRows>().Controls.OfType<TextBox>().Single();

            // "LEE" matches Leeds regardless of case and leaves its two people; emptying the text
            // brings back all five.
            Filter.Text = "LEE";
            Assert.Equal(new[] { "Ben", "David" }, Names());

            Filter.Text = "";
            Assert.Equal(5, Names().Count);
        }

        [Fact]
        public void RemovedColumnComesBackFromTheFieldChooser()
        {
            ClickHeader("Phone");
            Item("&Remove This Column").PerformClick();
            Assert.False(Column("Phone").Visible);
            // A hit test along the top row across the full width confirms that no header cell is
            // left for the column.
            Assert.DoesNotContain(Column("Phone"), Enumerable.Range(0, Grid.Width).Select(X => Grid.HitTest(X, 5).Column));

            Item("Field &Chooser").PerformClick();
            ListBox Fields = Host.OpenForm<frmFieldChooser>().wndFieldChooser.Controls.OfType<ListBox>().Single();
            Assert.Equal(new object[] { Column("Phone") }, Fields.Items.Cast<object>());

            Fields.SelectedIndex = 0;
            Host.Input(Fields, "OnDoubleClick", EventArgs.Empty);

            Assert.True(Column("Phone").Visible);
            Assert.Empty(Fields.Items);
        }

        [Fact]
        public void BestFitSizesEachColumnToItsWidestTextFromMenuAndKeys()
        {
            Grid.AutoColumnSizing = false;
            Host.Press(Grid, Keys.Shift | Keys.Alt | Keys.F5);
            int NameWidth = Column("Name").Width;
            // The fitted width must be at least the measured width of "Clara" and less than the
            // starting width of 100.
            Assert.True(NameWidth < 100 && NameWidth >= TextRenderer.MeasureText("Clara", Grid.Font).Width);

            // After widening the column to 300, the menu item must give the same width as the key
            // did, so both routes fit the column alike.
            Column("Name").Width = 300;
            Item("Best Fi&t").PerformClick();
            Assert.Equal(NameWidth, Column("Name").Width);
        }

        [Fact]
        public void AlignmentItemsSetTheClickedColumn()
        {
            foreach (KeyValuePair<string, XTPColumnAlignment> Choice in new Dictionary<string, XTPColumnAlignment>
            {
                { "&Right", XTPColumnAlignment.xtpAlignmentRight },
                { "&Center", XTPColumnAlignment.xtpAlignmentCenter },
                { "&Left", XTPColumnAlignment.xtpAlignmentLeft },
            })
            {
                // Each round clicks the header again because the item acts on the column tracked
                // by that click; Name staying left shows that no other column changes.
                ClickHeader("Phone");
                Item(Choice.Key).PerformClick();
                Assert.Equal(Choice.Value, Column("Phone").Alignment);
                Assert.Equal(XTPColumnAlignment.xtpAlignmentLeft, Column("Name").Alignment);
            }
        }

        [Fact]
        public void MultiLineLayoutTurnsOffAndOnAgain()
        {
            ClickHeader("Name");
            Item("&Multi-line Layout").PerformClick();
            // Unlike the alignment items, this item sets word-break alignment on every column and
            // lets rows grow in height.
            Assert.All(Grid.Columns.Cast<ReportColumn>(), Each => Assert.Equal(XTPColumnAlignment.xtpAlignmentWordBreak, Each.Alignment));
            Assert.False(Grid.PaintManager.FixedRowHeight);

            ClickHeader("Name");
            Assert.True(Item("&Multi-line Layout").Checked);
            Item("&Multi-line Layout").PerformClick();
            Assert.True(Grid.PaintManager.FixedRowHeight);

            ClickHeader("Name");
            Assert.False(Item("&Multi-line Layout").Checked);
            Item("&Multi-line Layout").PerformClick();
            Assert.False(Grid.PaintManager.FixedRowHeight);
        }

        [Fact]
        public void TogglesFollowTheirMenuItemsAndKeys()
        {
            // The asserts expect the group box and preview to be off by default; automatic sizing
            // is compared with its check mark instead of a fixed value.
            Item("&Group by Box").PerformClick();
            Item("Automatic Column &Sizing").PerformClick();
            Item("&AutoPreview").PerformClick();
            Assert.True(Grid.ShowGroupBox);
            Assert.Equal(Item("Automatic Column &Sizing").Checked, Grid.AutoColumnSizing);
            Assert.True(Grid.PreviewMode);

            Item("Column Header&s").PerformClick();
            Assert.False(Grid.ShowHeader);
            Assert.Null(Grid.HitTest(10, Grid.Font.Height + 20).Column);
            Host.Press(Grid, Keys.Control | Keys.Shift | Keys.V);
            Assert.True(Grid.ShowHeader);
        }

        [Fact]
        public void GridStylesAndFrozenColumnsFollowTheirItems()
        {
            string[] Styles = { "&No Grid Lines", "&Small Dots", "&Large Dots", "&Dashes", "S&olid" };
            for (int Index = 0; Index < Styles.Length; Index++)
            {
                // Enum values 0 to 4 are taken to follow the order of Styles; horizontal walks up
                // while vertical walks down, so at Index 1 horizontal is Small Dots and vertical
                // is Dashes (3).
                XTPReportGridStyle Expected = (XTPReportGridStyle)Index;
                Item("&Horizontal", Styles[Index]).PerformClick();
                Item("&Vertical", Styles[4 - Index]).PerformClick();
                Assert.Equal(Expected, Grid.PaintManager.HorizontalGridStyle);
                Assert.Equal((XTPReportGridStyle)(4 - Index), Grid.PaintManager.VerticalGridStyle);
            }

            for (int Count = 5; Count >= 0; Count--)
            {
                // Counts 5 down to 1 use "&5" to "&1" and zero uses "&None(0)"; the test expects
                // any frozen column to turn automatic sizing off and zero to turn it back on.
                Item(Count == 0 ? "&None(0)" : "&" + Count).PerformClick();
                Assert.Equal(Count, Grid.FreezeColumnsCount);
                Assert.Equal(Count == 0, Grid.AutoColumnSizing);
            }
        }

        [Fact]
        public void GridLineColorComesFromTheColourDialog()
        {
            // The timer answers the modal colour dialog by setting the control's ColorDialog
            // colour, then closes it with OK.
            Host.AnswerNextDialog(Dialog =>
            {
                Host.Field<ColorDialog>(Report, "colorDialog1").Color = System.Drawing.Color.FromArgb(0x12, 0x34, 0x56);
                Dialog.DialogResult = DialogResult.OK;
            });

            Item("Grid &Line Styles", "Grid Line &Color...").PerformClick();

            // Red 0x12, green 0x34 and blue 0x56 arrive as 0x563412, the Win32 COLORREF order with
            // red in the low byte.
            Assert.Equal(0x563412u, Grid.PaintManager.GridLineColor);
        }

        [Fact]
        public void SavedLayoutComesBackWithLoadSettingsAndResetView()
        {
            ClickHeader("City");
            Item("Group &by This Field").PerformClick();
            Column("Name").Width = 150;
            Grid.PaintManager.GridLineColor = 0x123456;
            string Grouped = Report.SaveSettings();

            Item("Reset &View").PerformClick();
            Assert.True(Column("City").Visible);
            Assert.Equal(0, Grid.GroupsOrder.Count);
            Assert.Equal(5, Grid.Rows.Count);

            Report.LoadSettings(Grouped);
            Assert.Equal(150, Column("Name").Width);
            Assert.Equal(0x123456u, Grid.PaintManager.GridLineColor);
            // The eight rows are the five records plus three city captions.
            Assert.Equal(8, Grid.Rows.Count);
            Assert.True(Item("&Group by Box").Checked);

            // Ctrl+F5 resets the view like the menu item does, restoring the width of 100 and
            // hiding the group box.
            Host.Press(Grid, Keys.Control | Keys.F5);
            Assert.Equal(100, Column("Name").Width);
            Assert.False(Grid.ShowGroupBox);

            Report.LoadSettings("");
            Assert.Equal(100, Column("Name").Width);
        }

        [Fact]
        public void CtrlF1OpensTheMenuWhoseColumnItemsWaitForAHeaderClick()
        {
            // Ctrl+F1 opens the menu with no header clicked, so the column items find no tracked
            // column and change nothing.
            Host.Press(Grid, Keys.Control | Keys.F1);

            Assert.True(Menu.Visible);
            Item("&Remove This Column").PerformClick();
            Item("&Right").PerformClick();
            Assert.All(Grid.Columns.Cast<ReportColumn>(), Shown => Assert.True(Shown.Visible));
            Assert.All(Grid.Columns.Cast<ReportColumn>(), Shown => Assert.Equal(XTPColumnAlignment.xtpAlignmentLeft, Shown.Alignment));
        }
    }
}
