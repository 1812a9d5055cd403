/*
 * Runs xUnit tests that drive the editor control through its toolbar items, much as a user would,
 * and check its events, dialogs, files and layout. Each test opens editors with Open, which shows
 * them in host forms and records those forms so that Dispose closes them after the test. Bars,
 * Shown and Item find the ToolStrips inside the editor's single AxCommandBars and their items by
 * caption. ContentChanges counts the ContentChanged events raised by one action. A dialog's answer
 * is queued with Host.AnswerNextDialog before the click that raises it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxXtremeCommandBars;
using SyneRen;
using Xunit;
using Mode = SyneRen.BELMEVELHtmlEditor.HtmlTemplateEditorMode;

namespace Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so Windows only ever
    /// holds that one test's forms.
    /// </summary>
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// Holds every form that Open shows, so that Dispose can release them all.
        /// </summary>
        readonly List<Form> Windows = new List<Form>();

        /// <summary>
        /// ReadOnlyMode set to true starts the editor with every bar hidden and every control
        /// disabled, as the read-only test checks.
        /// </summary>
        BELMEVELHtmlEditor Open(Mode EditorMode, bool ShowFileToolbar, bool ReadOnlyMode)
        {
            BELMEVELHtmlEditor Editor = new BELMEVELHtmlEditor(EditorMode, ShowFileToolbar, ReadOnlyMode);
            Windows.Add(Host.Show(Editor));
            return Editor;
        }

        static List<ToolStrip> Bars(BELMEVELHtmlEditor Editor)
        {
            // Single throws unless the editor holds exactly one AxCommandBars, and every bar the
            // tests look at is a ToolStrip inside it.
            return Editor.Controls.OfType<AxCommandBars>().Single().Controls.OfType<ToolStrip>().ToList();
        }

        static IEnumerable<ToolStripItem> Shown(BELMEVELHtmlEditor Editor)
        {
            // Available is the item's own show setting, so items count on a visible bar even if
            // its strip is not drawn on screen yet.
            return Bars(Editor).Where(Bar => Bar.Visible).SelectMany(Bar => Host.Items(Bar)).Where(Item => Item.Available);
        }

        static ToolStripItem Item(BELMEVELHtmlEditor Editor, string Caption)
        {
            // Searches hidden bars too, so it also works on read-only editors, and it throws if no
            // caption matches. Only the first match is returned, which is why the colour test
            // gathers both Reds itself.
            return Bars(Editor).SelectMany(Bar => Host.Items(Bar)).First(Candidate => Candidate.Text == Caption);
        }

        static int ContentChanges(BELMEVELHtmlEditor Editor, Action Command)
        {
            int Count = 0;
            // Counts every ContentChanged raised while the handler is attached.
            EventHandler<EventArgs> Counter = delegate { Count++; };
            Editor.ContentChanged += Counter;
            Command();
            // Detached again so that the count covers only Command.
            Editor.ContentChanged -= Counter;
            return Count;
        }

        public void Dispose()
        {
            foreach (Form Window in Windows) Window.Dispose();
        }

        /// <summary>
        /// Columns are mode, ShowFileToolbar, expected visible bars, then whether New, the secure
        /// call and Image with Table are shown. For example, EmailTemplateEditor shows 5 bars with
        /// the file bar and 4 without it.
        /// </summary>
        [Theory]
        [InlineData(Mode.PlainEditor, true, 4, false, false, true)]
        [InlineData(Mode.EmailTemplateEditor, true, 5, false, true, true)]
        [InlineData(Mode.EmailTemplateEditor, false, 4, false, true, false)]
        [InlineData(Mode.FullEditor, true, 5, true, false, true)]
        [InlineData(Mode.FullEditor, false, 4, false, false, false)]
        [InlineData(Mode.FullEditorForSidePane, true, 5, false, false, true)]
        public void EachModeShowsItsBars(Mode EditorMode, bool ShowFileToolbar, int BarCount, bool New, bool SecureCall, bool ImageAndTable)
        {
            BELMEVELHtmlEditor Editor = Open(EditorMode, ShowFileToolbar, false);
            string[] Captions = Shown(Editor).Select(Item => Item.Text).ToArray();

            Assert.Equal(BarCount, Bars(Editor).Count(Bar => Bar.Visible));
            // PlainEditor never offers Save As, even with ShowFileToolbar true, and it stays at 4
            // bars.
            Assert.Equal(ShowFileToolbar && EditorMode != Mode.PlainEditor, Captions.Contains("Save As"));
            Assert.Equal(New, Captions.Contains("New"));
            Assert.Equal(SecureCall, Captions.Contains("Insert secure workflow call"));
            // Image and Table follow ShowFileToolbar, even in PlainEditor, which has no file bar.
            Assert.Equal(ImageAndTable, Captions.Contains("Insert Image") && Captions.Contains("Insert Table"));
            // Bold and the font size "7" appear in every mode.
            Assert.Contains("Font Bold", Captions);
            Assert.Contains("7", Captions);
        }

        [Fact]
        public void ReadOnlyHidesAndDisablesEveryBarAndEnableToolbarEnablesThemAgain()
        {
            BELMEVELHtmlEditor Editor = Open(Mode.FullEditor, true, true);
            // Bar.Items holds only top-level items, so entries inside drop-downs are not checked,
            // and separators are left out.
            List<ToolStripItem> Controls = Bars(Editor).SelectMany(Bar => Bar.Items.Cast<ToolStripItem>()).Where(Item => !(Item is ToolStripSeparator)).ToList();

            Assert.DoesNotContain(Bars(Editor), Bar => Bar.Visible);
            Assert.All(Controls, Control => Assert.False(Control.Enabled));

            Editor.EnableToolbar(true);

            Assert.All(Controls, Control => Assert.True(Control.Enabled));
            // Makes sure the font list was among the controls checked above.
            Assert.Contains(Controls, Control => Control is ToolStripComboBox);
        }

        [Fact]
        public void ButtonsColoursAndFontListReachTheEditor()
        {
            BELMEVELHtmlEditor Editor = Open(Mode.FullEditor, true, false);
            // Single requires exactly one combo box across all bars: the font list.
            ToolStripComboBox Fonts = Bars(Editor).SelectMany(Bar => Bar.Items.OfType<ToolStripComboBox>()).Single();

            Assert.Equal(1, ContentChanges(Editor, () => Item(Editor, "Font Bold").PerformClick()));
            // Red is in both colour popups: the fore colour's, then the back colour's.
            List<ToolStripItem> Reds = Bars(Editor).SelectMany(Bar => Host.Items(Bar)).Where(Item => Item.Text == "Red").ToList();
            Assert.Equal(2, Reds.Count);
            Assert.All(Reds, Red => Assert.Equal(1, ContentChanges(Editor, () => Red.PerformClick())));
            Assert.Equal(1, ContentChanges(Editor, () => Item(Editor, "3").PerformClick()));
            // Selecting the last font must raise exactly one change.
            Assert.Equal(1, ContentChanges(Editor, () => Fonts.SelectedIndex = Fonts.Items.Count - 1));
        }

        [Fact]
        public void SaveGoesToTheHostWithoutContentChanged()
        {
            BELMEVELHtmlEditor Editor = Open(Mode.FullEditor, true, false);
            object Sender = null;
            Editor.SaveClicked += (S, E) => Sender = S;

            // With a SaveClicked handler attached, Save raises that event and no ContentChanged.
            Assert.Equal(0, ContentChanges(Editor, () => Item(Editor, "Save").PerformClick()));
            Assert.Same(Editor, Sender);
        }

        [Fact]
        public void SaveWithoutHostWritesTheFileChosenInSaveAs()
        {
            BELMEVELHtmlEditor Editor = Open(Mode.FullEditor, true, false);
            // A fresh Guid name keeps this file apart from any other run's file.
            string Target = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".htm");
            // The dialog opens during the Save click, so its answer has to be queued before that
            // click.
            Host.AnswerNextDialog(Dialog =>
            {
                // Types the name into the dialog's file name box and presses its Save button.
                Dialog.Controls.OfType<ComboBox>().Single(Box => Box.Text == "").Text = Target;
                Dialog.Controls.OfType<Button>().Single(Button => Button.Text == "Save").PerformClick();
            });

            // No SaveClicked handler is attached and no file is open, so Save goes through the
            // Save As dialog.
            Item(Editor, "Save").PerformClick();

            Assert.True(System.IO.File.Exists(Target));
            System.IO.File.Delete(Target);
        }

        /// <summary>Sets the name that Open keeps; Mono's browser loads no file, so Open itself stops short of it.</summary>
        static string Opened(BELMEVELHtmlEditor Editor, string FileName)
        {
            // Sets the private field by its name, so renaming CurrentFilename breaks these tests.
            Host.SetField(Editor, "CurrentFilename", FileName);
            return FileName;
        }

        [Fact]
        public void SaveAfterNewAsksForANameInsteadOfOverwritingTheOpenedFile()
        {
            BELMEVELHtmlEditor Editor = Open(Mode.FullEditor, true, false);
            // GetTempFileName creates the file, which is then filled with a marker text.
            string Template = Opened(Editor, System.IO.Path.GetTempFileName());
            System.IO.File.WriteAllText(Template, "opened");
            Form Asked = null;
            Host.AnswerNextDialog(Dialog =>
            {
                Asked = Dialog;
                // Cancelling means nothing is written, so the marker must survive.
                Dialog.Controls.OfType<Button>().Single(Button => Button.Text == "Cancel").PerformClick();
            });

            Item(Editor, "New").PerformClick();
            Item(Editor, "Save").PerformClick();

            Assert.NotNull(Asked);
            Assert.Equal("opened", System.IO.File.ReadAllText(Template));
            System.IO.File.Delete(Template);
        }

        [Fact]
        public void SaveThatCannotWriteShowsWhy()
        {
            BELMEVELHtmlEditor Editor = Open(Mode.FullEditor, true, false);
            // The opened file's folder has gone since.
            Opened(Editor, System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString(), "template.htm"));
            string Shown = null;
            Host.AnswerNextDialog(Dialog =>
            {
                // Records the title of the message that reports the failed write.
                Shown = Dialog.Text;
                Dialog.Close();
            });

            Item(Editor, "Save").PerformClick();

            Assert.Equal("BELMEVEL Email Template Designer", Shown);
        }

        [Fact]
        public void SecureWorkflowCallAsksTheHostForTheLink()
        {
            // This mode shows the secure call even without the file bar.
            BELMEVELHtmlEditor Editor = Open(Mode.EmailTemplateEditor, false, false);
            int Asked = 0;
            // The handler fills both out values and returns a string, and the test only counts how
            // often it runs.
            Editor.InsertSecureLinkClicked += delegate (out string Linkage, out string Name)
            {
                Asked++;
                Linkage = "workflow";
                Name = "link";
                return "https://example.com/";
            };

            Item(Editor, "Insert secure workflow call").PerformClick();

            Assert.Equal(1, Asked);
        }

        [Fact]
        public void RedoStaysDisabledUntilAnUndoThatHasSomethingToUndo()
        {
            BELMEVELHtmlEditor Editor = Open(Mode.FullEditor, true, false);
            ToolStripItem Undo = Item(Editor, "Undo"), Redo = Item(Editor, "Redo");

            // An Undo with nothing to undo must leave Redo disabled.
            Undo.PerformClick();
            Assert.False(Redo.Enabled);

            // An edit alone does not enable Redo either.
            Item(Editor, "Font Italic").PerformClick();
            Assert.False(Redo.Enabled);

            // Only an Undo that follows an edit enables Redo.
            Undo.PerformClick();
            Assert.True(Redo.Enabled);
        }

        [Fact]
        public void SettingsXmlRoundTripsWhichBarsAndControlsAreOnShow()
        {
            BELMEVELHtmlEditor Editor = Open(Mode.FullEditor, true, false);
            string Normal = Editor.GetSaveSettingsXml();
            // A second editor opened read-only yields settings with every bar hidden and every
            // control disabled.
            string Hidden = Open(Mode.FullEditor, true, true).GetSaveSettingsXml();

            Editor.LoadSettingsXml(Hidden);
            Assert.DoesNotContain(Bars(Editor), Bar => Bar.Visible);
            Assert.False(Item(Editor, "Font Bold").Enabled);

            Editor.LoadSettingsXml(Normal);
            Assert.Equal(5, Bars(Editor).Count(Bar => Bar.Visible));
            Assert.True(Item(Editor, "Font Bold").Enabled);
            // Loading settings does not enable Redo, because it was disabled when Normal was
            // taken.
            Assert.False(Item(Editor, "Redo").Enabled);
        }

        [Fact]
        public void BrowserPanelSitsUnderTheBarsAndFollowsResizes()
        {
            BELMEVELHtmlEditor Editor = Open(Mode.FullEditor, true, false);
            // Without docking, the size set next stays as given.
            Editor.Dock = DockStyle.None;
            Editor.Size = new System.Drawing.Size(640, 420);
            int BarsHeight = Editor.Controls.OfType<AxCommandBars>().Single().Height;
            Panel Browser = Editor.Controls.OfType<Panel>().Single();

            // Five visible bars need at least 20 pixels each.
            Assert.True(BarsHeight >= 5 * 20);
            // The panel fills the area under the bars: if the bars are 100 high, it spans 0,100
            // with size 640 by 320.
            Assert.Equal(new System.Drawing.Rectangle(0, BarsHeight, 640, 420 - BarsHeight), Browser.Bounds);
            Assert.IsType<WebBrowser>(Browser.Controls[0]);
        }
    }
}
