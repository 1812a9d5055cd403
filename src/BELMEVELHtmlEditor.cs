/*
 * Hosts an HTML editor: a WebBrowser in design mode under a row of XtremeCommandBars toolbars. The
 * constructor builds the bars, whose controls carry numeric ids, and then loads a blank page.
 * DocumentCompleted stores each loaded document as the editing instance. Every toolbar click
 * reaches CommandBarsMain_Execute, which saves the document text for a one-level undo, maps the id
 * or id range to a handler, then raises ContentChanged. Most handlers run a browser editing
 * command or paste HTML at the selection. Templates are read and written through the open and save
 * dialogs unless a SaveClicked subscriber takes over saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AxXtremeCommandBars;
using mshtml;
using SyneRen.Classes;
using XtremeCommandBars;

namespace SyneRen
{
    /// <summary>
    /// The control has three visual layers: the command bar host and image manager from
    /// InitializeComponent, a panel sized to the bars' client area, and the WebBrowser docked
    /// inside that panel. The browser holds one document at a time, and undo and redo swap its
    /// whole text.
    /// </summary>
    public class BELMEVELHtmlEditor : UserControl
    {
        /// <summary>
        /// The mode decides which optional toolbar items exist. PlainEditor never gets a file bar.
        /// FullEditor gets one with New visible. FullEditorForSidePane and EmailTemplateEditor get
        /// one with New hidden. Each file bar also depends on ShowFileToolbar. Only
        /// EmailTemplateEditor adds the secure workflow call button.
        /// </summary>
        public enum HtmlTemplateEditorMode
        {
            PlainEditor,
            EmailTemplateEditor,
            FullEditor,
            FullEditorForSidePane
        }

        /// <summary>
        /// Reads and writes go straight to the browser. Setting the text loads new content, and
        /// when that load completes the DocumentCompleted handler stores the new document as the
        /// editing instance and re-applies design mode.
        /// </summary>
        public string DocumentText
        {
            get
            {
                return WebHtmlEditor.DocumentText;
            }
            set
            {
                WebHtmlEditor.DocumentText = value;
            }
        }

        /// <summary>
        /// The returned string becomes the href of the inserted anchor and LinkName its text.
        /// OperationLinkage is also handed back as an out value.
        /// </summary>
        public delegate string InsertSecureLinkDelegate(out string OperationLinkage, out string LinkName);

        /// <summary>
        /// Command ids, grouped by hundreds: the font combo at 100, the layout, insert and colour
        /// items in the 100 and 200 range, character formatting at 300, clipboard, history and
        /// print at 400, file commands at 500. Most buttons also use their id as IconId, so their
        /// picture is the image manager icon stored under that number.
        /// </summary>
        const int FontSelectComboBox = 100;
        const int FontSizeDropDown = 101;
        const int SelectForeColor = 102;

        /// <summary>
        /// These two are bases rather than commands. The size items take ids 111 to 117 and the
        /// fore-colour items 121 to 141. CommandBarsMain_Execute decodes them by range, so any
        /// other command given an id from 110 to 199 would be taken as a size or a colour.
        /// </summary>
        const int FontSizeOffset = 110;
        const int ForeColorOffset = 120;
        const int AlignLeft = 200;
        const int AlignRight = 201;
        const int AlignCenter = 202;
        const int FullJustify = 203;
        const int BulletList = 204;
        const int NumberedList = 205;
        const int IncreaseIndent = 206;
        const int DecreaseIndent = 207;

        const int InsertHyperlink = 208;
        const int RemoveLink = 209;
        const int InsertImage = 210;
        const int InsertTable = 211;
        const int InsertRule = 212;

        /// <summary>
        /// Back-colour items take ids 215 to 235, and Execute reads every id from 215 up to 299 as
        /// a back colour. InsertSecureWorkflowCall therefore sits at 214, below that range, so it
        /// still reaches the switch.
        /// </summary>
        const int BackColorOffset = 215;
        const int InsertSecureWorkflowCall = 214;


        const int FontBold = 300;
        const int FontItalic = 301;
        const int FontUnderline = 302;
        const int FontStrikeThrough = 303;
        const int FontSuperScript = 304;
        const int FontSubScript = 305;
        const int RemoveFormat = 306;

        const int SelectCopy = 400;
        const int SelectCut = 401;
        const int SelectPaste = 402;
        const int SelectUndo = 403;
        const int SelectRedo = 404;
        const int SelectPrint = 405;

        /// <summary>
        /// These ids exist only on the file bar. FileSave is the one id after which Execute does
        /// not raise ContentChanged.
        /// </summary>
        const int FileNew = 500;
        const int FileOpen = 501;
        const int FileSave = 502;
        const int FileSaveAs = 503;
        const int FileExit = 504;

        // The colour names handed to the browser, in the order of the items added in
        // AddColorsToButtonPopup. The items' captions are translated, so they can't be sent.
        static readonly String[] ColorNames = { "Black", "Gray", "DarkGray", "LightGray", "White", "Aquamarine", "Blue", "Navy", "Purple", "DeepPink", "Violet", "Pink", "DarkGreen", "Green", "YellowGreen", "Yellow", "Orange", "Red", "Brown", "BurlyWood", "Beige" };

        /// <summary>
        /// Gate read by AddColorIconsToImageManager. ConstructCommandBars sets it to true before
        /// any colour popup is built, so the swatches are drawn during construction.
        /// </summary>
        public bool FullColorMenus { get; set; }


        CommandBarsGlobalSettings CommandBarsGlobalSettings;


        /// <summary>
        /// Kept as a field because the undo and redo paths switch it on and off. It starts disabled
        /// and is enabled only when an Undo has stored text that Redo can restore.
        /// </summary>
        CommandBarButton BtnRedo;

        /// <summary>
        /// Raised by CommandBarsMain_Execute after each toolbar command except Save, with a null
        /// sender. It is not raised for typing done directly in the browser.
        /// </summary>
        public event EventHandler<EventArgs> ContentChanged;

        /// <summary>
        /// When this has a subscriber, Save raises it instead of writing the file itself.
        /// </summary>
        public event EventHandler<EventArgs> SaveClicked;

        /// <summary>
        /// Invoked by the secure workflow call button. If several handlers are attached, the return
        /// value and out values come from the last one invoked.
        /// </summary>
        public event InsertSecureLinkDelegate InsertSecureLinkClicked;

        /// <summary>
        /// Null until the first DocumentCompleted, then replaced on each load. Table, link,
        /// format-argument and back-colour insertion all work through it.
        /// </summary>
        IHTMLDocument2 HtmlDocumentEditingInstance;
        /// <summary>
        /// Set by Open and cleared by New. Save writes here when it is set and falls back to Save
        /// As when it is null or empty.
        /// </summary>
        string CurrentFilename;

        WebBrowser WebHtmlEditor;
        /// <summary>
        /// One field per bar, so EnableToolbar can walk each bar's controls and the colour handlers
        /// can find their popups. AdditionalFileOptions stays null when no file bar is added.
        /// </summary>
        CommandBar GeneralHtmlOptions;
        CommandBar AdditionalFontOptions;
        CommandBar AdditionalFileOptions;
        CommandBar GeneralFontSettings;
        CommandBar EditOptions;
        /// <summary>
        /// Besides the file bar, this flag also decides whether Insert Image and Insert Table
        /// buttons are created.
        /// </summary>
        bool ShowFileToolbar;
        /// <summary>
        /// When true, design mode is never switched on, and every bar is built but hidden and its
        /// controls disabled.
        /// </summary>
        bool ReadOnlyMode;
        /// <summary>
        /// Each holds one snapshot. UndoHtmlContent has the document text from just before the
        /// latest toolbar command, and RedoHtmlContent has the text that the latest Undo replaced.
        /// Each new command overwrites the undo snapshot, so only one step can be undone.
        /// </summary>
        string UndoHtmlContent;
        string RedoHtmlContent;
        /// <summary>
        /// This panel, not the browser, is what the ResizeClient handler positions. The browser
        /// fills it by docking.
        /// </summary>
        Panel WrapperPanel;

        /// <summary>
        /// Order matters. InitializeComponent creates CommandBarsMain and ImageManagerMain, which
        /// ConstructCommandBars uses. The flags are stored first because the bar builders read the
        /// ShowFileToolbar field. The browser and its DocumentCompleted handler must exist before
        /// the bars place it in the panel and before the first navigation.
        /// </summary>
        public BELMEVELHtmlEditor(HtmlTemplateEditorMode EditorMode, Boolean ShowFileToolbar, Boolean ReadOnlyMode)
        {
            InitializeComponent();

            this.ShowFileToolbar = ShowFileToolbar;
            this.ReadOnlyMode = ReadOnlyMode;

            // Nothing can be undone or redone until the first command takes a snapshot.
            UndoHtmlContent = "#UNDO#";
            RedoHtmlContent = "#REDO#";

            WebHtmlEditor = new WebBrowser();
            WebHtmlEditor.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WebHtmlEditor_DocumentCompleted);

            ConstructCommandBars(EditorMode, ReadOnlyMode);

            // Navigation is asynchronous, so HtmlDocumentEditingInstance stays null until the
            // blank page completes. A handler that uses it before then fails, and apart from Open
            // their catch blocks discard the error.
            WebHtmlEditor.Navigate("about:blank");
        }

        /// <summary>
        /// Each loaded document, the blank one and every file opened later, becomes the editing
        /// instance, and is switched to design mode unless the editor is read-only.
        /// </summary>
        private void WebHtmlEditor_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The cast to the MSHTML interface gives access to designMode, the selection ranges
            // used for pasting HTML, and bgColor.
            HtmlDocumentEditingInstance = (IHTMLDocument2)WebHtmlEditor.Document.DomDocument;

            if (ReadOnlyMode == false)
            {
                HtmlDocumentEditingInstance.designMode = "On";
            }
        }


        /// <summary>
        /// Builds the clipboard, history and print bar. BeginGroup draws a separator before Undo
        /// and before Print. In read-only mode the bar is still built and only hidden, so
        /// EnableToolbar and the undo code can rely on its controls existing.
        /// </summary>
        void AddEditOptionsCommandBar(bool ReadOnlyMode)
        {
            try
            {
                EditOptions = CommandBarsMain.Add(Helper.Translate("Edit Options"), XTPBarPosition.xtpBarTop);

                EditOptions.Customizable = false;
                EditOptions.EnableDocking(XTPToolBarFlags.xtpFlagAutoDelayOnButtonClick);

                CommandBarButton Button = (CommandBarButton)EditOptions.Controls.Add(XTPControlType.xtpControlButton, SelectCut, "Cut", -1, false);
                Button.IconId = SelectCut;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)EditOptions.Controls.Add(XTPControlType.xtpControlButton, SelectCopy, Helper.Translate("Copy"), -1, false);
                Button.IconId = SelectCopy;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)EditOptions.Controls.Add(XTPControlType.xtpControlButton, SelectPaste, Helper.Translate("Paste"), -1, false);
                Button.IconId = SelectPaste;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)EditOptions.Controls.Add(XTPControlType.xtpControlButton, SelectUndo, Helper.Translate("Undo"), -1, false);
                Button.IconId = SelectUndo;
                Button.BeginGroup = true;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                // Redo starts disabled because RedoHtmlContent still holds its marker.
                // tsbUndo_Click enables it and tsbRedo_Click and HtmlEditorBeforeContentChanged
                // disable it again.
                BtnRedo = (CommandBarButton)EditOptions.Controls.Add(XTPControlType.xtpControlButton, SelectRedo, Helper.Translate("Redo"), -1, false);
                BtnRedo.IconId = SelectRedo;
                BtnRedo.Style = XTPButtonStyle.xtpButtonIcon;
                BtnRedo.Enabled = false;


                Button = (CommandBarButton)EditOptions.Controls.Add(XTPControlType.xtpControlButton, SelectPrint, Helper.Translate("Print"), -1, false);
                Button.IconId = SelectPrint;
                Button.BeginGroup = true;
                Button.Style = XTPButtonStyle.xtpButtonIcon;



                // The rethrowing catch blocks in these builders pass every failure up to the
                // constructor.
                if (ReadOnlyMode == true)
                {
                    EditOptions.Visible = false;
                }

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Builds the font name combo, the font-size popup and the fore-colour popup. Choosing an
        /// item in any of them reaches CommandBarsMain_Execute with the item's id.
        /// </summary>
        void AddGeneralFontSettingsCommandBar(bool ReadOnlyMode)
        {
            try
            {
                GeneralFontSettings = CommandBarsMain.Add(Helper.Translate("Font Settings"), XTPBarPosition.xtpBarTop);

                GeneralFontSettings.Customizable = false;
                GeneralFontSettings.EnableDocking(XTPToolBarFlags.xtpFlagAutoDelayOnButtonClick);

                CommandBarComboBox Combo = (CommandBarComboBox)GeneralFontSettings.Controls.Add(XTPControlType.xtpControlComboBox, FontSelectComboBox, Helper.Translate("Font"), -1, false);
                Int32 Count = 0;
                // Each installed family is added with its running position (0, 1, 2 and so on), so
                // the list follows the order of FontFamily.Families.
                foreach (FontFamily Family in FontFamily.Families)
                {
                    Combo.AddItem(Family.Name, Count);
                    Count++;
                }
                Combo.DescriptionText = Helper.Translate("Font Name");
                Combo.Width = 120;

                // Tahoma is preselected when installed. Otherwise the first family in the list is
                // shown.
                Int32 TahomaIndex = Combo.FindItem("Tahoma");
                if (TahomaIndex != -1)
                {
                    Combo.ListIndex = TahomaIndex;
                }
                else
                {
                    Combo.ListIndex = 0;
                }




                // The popup has id 0 and borrows icon 110 as its picture. Its seven items take ids
                // 111 to 117 with captions 1 to 7, the HTML font sizes that Execute recovers by
                // subtracting FontSizeOffset.
                CommandBarPopup ColorDropDownButton = (CommandBarPopup)GeneralFontSettings.Controls.Add(XTPControlType.xtpControlPopup, 0, Helper.Translate("Font Size"), -1, false);
                ColorDropDownButton.IconId = FontSizeOffset;
                ColorDropDownButton.Style = XTPButtonStyle.xtpButtonIcon;

                for (Int32 Index = 1; Index < 8; Index++)
                {
                    ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, Index + FontSizeOffset, Index.ToString(), -1, false);
                }



                // The popup has id 120 and starts with icon 121, the black text swatch that
                // AddColorsToButtonPopup draws next. tsbSelectColor_Click later changes the icon
                // to the colour that was chosen.
                ColorDropDownButton = (CommandBarPopup)GeneralFontSettings.Controls.Add(XTPControlType.xtpControlPopup, ForeColorOffset, Helper.Translate("Fore Color"), -1, false);
                ColorDropDownButton.Style = XTPButtonStyle.xtpButtonIcon;
                ColorDropDownButton.IconId = 121;

                // Items are added with ids 121 to 141. Their order must match ColorNames, because
                // Execute looks up the colour by position.
                AddColorsToButtonPopup(ColorDropDownButton, 121, true);

                if (ReadOnlyMode == true)
                {
                    GeneralFontSettings.Visible = false;
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }




        /// <summary>
        /// Builds the layout and insertion bar: alignment, lists, indent, links, rule and the
        /// back-colour popup. The secure workflow call button depends on the mode, and the image
        /// and table buttons depend on ShowFileToolbar, so the set of ids on this bar varies.
        /// </summary>
        void AddGeneralHtmlOptionsCommandBar(bool ReadOnlyMode, HtmlTemplateEditorMode CurrentMode)
        {
            try
            {
                GeneralHtmlOptions = CommandBarsMain.Add(Helper.Translate("General HTML options"), XTPBarPosition.xtpBarTop);

                GeneralHtmlOptions.Customizable = false;
                GeneralHtmlOptions.EnableDocking(XTPToolBarFlags.xtpFlagAutoDelayOnButtonClick);


                CommandBarButton Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, AlignLeft, Helper.Translate("Align Left"), -1, false);
                Button.IconId = AlignLeft;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, AlignRight, Helper.Translate("Align Right"), -1, false);
                Button.IconId = AlignRight;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, AlignCenter, Helper.Translate("Align Center"), -1, false);
                Button.IconId = AlignCenter;
                Button.Style = XTPButtonStyle.xtpButtonIcon;


                Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, FullJustify, Helper.Translate("Full Justify"), -1, false);
                Button.IconId = FullJustify;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, BulletList, Helper.Translate("Bulleted List"), -1, false);
                Button.IconId = BulletList;
                Button.BeginGroup = true;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, NumberedList, Helper.Translate("Numbered List"), -1, false);
                Button.IconId = NumberedList;
                Button.Style = XTPButtonStyle.xtpButtonIcon;




                Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, IncreaseIndent, Helper.Translate("Increase Indent"), -1, false);
                Button.IconId = IncreaseIndent;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, DecreaseIndent, Helper.Translate("Decrease Indent"), -1, false);
                Button.IconId = DecreaseIndent;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                // Only email templates get this button, and it works only when
                // InsertSecureLinkClicked has a subscriber.
                if (CurrentMode == HtmlTemplateEditorMode.EmailTemplateEditor)
                {
                    Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, InsertSecureWorkflowCall, Helper.Translate("Insert secure workflow call"), -1, false);
                    Button.IconId = InsertSecureWorkflowCall;
                    Button.BeginGroup = true;
                    Button.Style = XTPButtonStyle.xtpButtonIcon;
                }


                Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, InsertHyperlink, Helper.Translate("Insert Hyperlink"), -1, false);
                Button.IconId = InsertHyperlink;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, RemoveLink, Helper.Translate("Remove Link"), -1, false);
                Button.IconId = RemoveLink;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                if (ShowFileToolbar == true)
                {
                    Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, InsertImage, Helper.Translate("Insert Image"), -1, false);
                    Button.IconId = InsertImage;
                    Button.Style = XTPButtonStyle.xtpButtonIcon;

                    Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, InsertTable, Helper.Translate("Insert Table"), -1, false);
                    Button.IconId = InsertTable;
                    Button.Style = XTPButtonStyle.xtpButtonIcon;
                }

                Button = (CommandBarButton)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlButton, InsertRule, Helper.Translate("Insert Rule"), -1, false);
                Button.IconId = InsertRule;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                // The popup has id 215, which is also the id of its first item. The items take ids
                // 215 to 235, while their icons are 216 to 236, so each item's id and icon differ
                // by one.
                CommandBarPopup ColorDropDownButton = (CommandBarPopup)GeneralHtmlOptions.Controls.Add(XTPControlType.xtpControlPopup, BackColorOffset, Helper.Translate("Back Colour"), -1, false);
                ColorDropDownButton.IconId = 220;
                ColorDropDownButton.Style = XTPButtonStyle.xtpButtonIcon;
                ColorDropDownButton.BeginGroup = true;
                AddColorsToButtonPopup(ColorDropDownButton, BackColorOffset, false);

                if (ReadOnlyMode == true)
                {
                    GeneralHtmlOptions.Visible = false;
                }


            }
            catch (Exception Ex)
            {
                throw Ex;
            }

        }

        /// <summary>
        /// Builds the character formatting bar. BeginGroup draws a separator before superscript.
        /// </summary>
        void AddAdditionalFontOptionsCommandBar(bool ReadOnlyMode)
        {
            try
            {
                AdditionalFontOptions = CommandBarsMain.Add(Helper.Translate("Additional Font Options"), XTPBarPosition.xtpBarTop);

                AdditionalFontOptions.Customizable = false;
                AdditionalFontOptions.EnableDocking(XTPToolBarFlags.xtpFlagAutoDelayOnButtonClick);

                CommandBarButton Button = (CommandBarButton)AdditionalFontOptions.Controls.Add(XTPControlType.xtpControlButton, FontBold, Helper.Translate("Font Bold"), -1, false);
                Button.IconId = FontBold;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)AdditionalFontOptions.Controls.Add(XTPControlType.xtpControlButton, FontItalic, Helper.Translate("Font Italic"), -1, false);
                Button.IconId = FontItalic;
                Button.Style = XTPButtonStyle.xtpButtonIcon;


                Button = (CommandBarButton)AdditionalFontOptions.Controls.Add(XTPControlType.xtpControlButton, FontUnderline, Helper.Translate("Font Underline"), -1, false);
                Button.IconId = FontUnderline;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)AdditionalFontOptions.Controls.Add(XTPControlType.xtpControlButton, FontStrikeThrough, Helper.Translate("Font StrikeThrough"), -1, false);
                Button.IconId = FontStrikeThrough;
                Button.Style = XTPButtonStyle.xtpButtonIcon;


                Button = (CommandBarButton)AdditionalFontOptions.Controls.Add(XTPControlType.xtpControlButton, FontSuperScript, Helper.Translate("Font SuperScript"), -1, false);
                Button.IconId = FontSuperScript;
                Button.BeginGroup = true;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)AdditionalFontOptions.Controls.Add(XTPControlType.xtpControlButton, FontSubScript, Helper.Translate("Font SubScript"), -1, false);
                Button.IconId = FontSubScript;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)AdditionalFontOptions.Controls.Add(XTPControlType.xtpControlButton, RemoveFormat, Helper.Translate("Remove Format"), -1, false);
                Button.IconId = RemoveFormat;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                if (ReadOnlyMode == true)
                {
                    AdditionalFontOptions.Visible = false;
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// NewVisible hides the New button without removing it, so FileNew keeps its id and
        /// handler. Open, Save and Save As are always shown on this bar.
        /// </summary>
        void AddFileOptionsCommandBar(Boolean NewVisible, bool ReadOnlyMode)
        {
            try
            {
                AdditionalFileOptions = CommandBarsMain.Add(Helper.Translate("File"), XTPBarPosition.xtpBarTop);


                AdditionalFileOptions.Customizable = false;
                AdditionalFileOptions.EnableDocking(XTPToolBarFlags.xtpFlagAutoDelayOnButtonClick);


                CommandBarButton Button = (CommandBarButton)AdditionalFileOptions.Controls.Add(XTPControlType.xtpControlButton, FileNew, Helper.Translate("New"), -1, false);
                Button.IconId = FileNew;
                Button.Style = XTPButtonStyle.xtpButtonIcon;
                Button.Visible = NewVisible;

                Button = (CommandBarButton)AdditionalFileOptions.Controls.Add(XTPControlType.xtpControlButton, FileOpen, Helper.Translate("Open"), -1, false);
                Button.IconId = FileOpen;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)AdditionalFileOptions.Controls.Add(XTPControlType.xtpControlButton, FileSave, Helper.Translate("Save"), -1, false);
                Button.IconId = FileSave;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                Button = (CommandBarButton)AdditionalFileOptions.Controls.Add(XTPControlType.xtpControlButton, FileSaveAs, Helper.Translate("Save As"), -1, false);
                Button.IconId = FileSaveAs;
                Button.Style = XTPButtonStyle.xtpButtonIcon;

                if (ReadOnlyMode == true)
                {
                    AdditionalFileOptions.Visible = false;
                }
            }
            catch (Exception Ex)
            {

                throw Ex;
            }

        }

        /// <summary>
        /// Hides the library's own menu bar, then adds the optional file bar, then the edit, font,
        /// formatting and HTML bars. It then attaches the icons and theme, places the browser in
        /// its panel and hooks resizing. Read-only mode ends by disabling every control.
        /// </summary>
        void ConstructCommandBars(HtmlTemplateEditorMode EditorMode, bool ReadOnlyMode)
        {
            try
            {
                // Must come before the colour popups are built, since AddColorIconsToImageManager
                // draws swatches only while this is true.
                FullColorMenus = true;
                CommandBarsMain.ActiveMenuBar.Visible = false;


                // FullEditor shows New on the file bar. The side-pane and email modes hide it, and
                // PlainEditor gets no file bar.
                if (EditorMode == HtmlTemplateEditorMode.FullEditor)
                {
                    if (ShowFileToolbar == true)
                    {
                        AddFileOptionsCommandBar(true, ReadOnlyMode);
                    }
                }
                else if (EditorMode == HtmlTemplateEditorMode.FullEditorForSidePane || EditorMode == HtmlTemplateEditorMode.EmailTemplateEditor)
                {
                    if (ShowFileToolbar == true)
                    {
                        AddFileOptionsCommandBar(false, ReadOnlyMode);
                    }
                }

                AddEditOptionsCommandBar(ReadOnlyMode);
                AddGeneralFontSettingsCommandBar(ReadOnlyMode);
                AddAdditionalFontOptionsCommandBar(ReadOnlyMode);
                AddGeneralHtmlOptionsCommandBar(ReadOnlyMode, EditorMode);

                // The icon set is attached after every bar is built, so it includes the colour
                // swatches added while the popups were created.
                CommandBarsMain.Icons = this.ImageManagerMain.Icons;



                CommandBarsMain.VisualTheme = Helper.Codejock.GetCommandBarsVisualTheme();

                // The panel is added after the bars, and its position comes only from
                // ResizeClient.
                WrapperPanel = new Panel();
                WrapperPanel.Controls.Add(WebHtmlEditor);


                this.Controls.Add(WrapperPanel);

                WebHtmlEditor.Dock = DockStyle.Fill;
                CommandBarsMain.ResizeClient += new AxXtremeCommandBars._DCommandBarsEvents_ResizeClientEventHandler(CommandBarsMain_ResizeClient);
                if (ReadOnlyMode == true)
                {
                    EnableToolbar(false);
                }


            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Keeps the panel inside the area the docked bars leave free. Example: a client rectangle
        /// of Left 0, Top 52, Right 300, Bottom 300 places the panel at (0, 52) with size 300 by
        /// 248. It does nothing when the panel has not been created yet.
        /// </summary>
        private void CommandBarsMain_ResizeClient(object sender, _DCommandBarsEvents_ResizeClientEvent e)
        {
            int Left, Top, Right, Bottom;
            CommandBarsMain.GetClientRect(out Left, out Top, out Right, out Bottom);

            if (WrapperPanel != null) WrapperPanel.SetBounds(Left, Top, Right - Left, Bottom - Top);

        }

        /// <summary>
        /// Draws 21 16-pixel swatches in ColorNames order and stores them at IndexOffset to
        /// IndexOffset + 20. If the icon at IndexOffset + 1 already exists, nothing is drawn, so a
        /// second call with the same offset adds no icons.
        /// </summary>
        void AddColorIconsToImageManager(Int32 IndexOffset, Boolean IsText)
        {
            try
            {
                if (FullColorMenus == true && ImageManagerMain.Icons.GetImage(IndexOffset + 1, 16) == null)
                {
                    // One bitmap and Graphics are reused. Each colour is drawn over the previous
                    // shape at the same spot, and GetHbitmap takes the current pixels for each
                    // slot.
                    Bitmap IconBitmap = new Bitmap(16, 16);
                    Graphics IconGraphics = Graphics.FromImage(IconBitmap);

                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Black);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Gray);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 1);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.DarkGray);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 2);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.LightGray);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 3);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.White);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 4);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Aquamarine);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 5);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Blue);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 6);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Navy);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 7);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Purple);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 8);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.DeepPink);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 9);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Violet);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 10);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Pink);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 11);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.DarkGreen);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 12);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Green);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 13);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.YellowGreen);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 14);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Yellow);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 15);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Orange);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 16);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Red);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 17);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Brown);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 18);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.BurlyWood);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 19);
                    DrawObjectOnBitmap(IconGraphics, IsText, Brushes.Beige);
                    ImageManagerMain.Icons.AddBitmap(IconBitmap.GetHbitmap().ToInt32(), IndexOffset + 20);

                    IconGraphics.Dispose();
                    IconBitmap.Dispose();
                }

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// With IsText, draws a 12-point serif T at the top-left corner. Otherwise it fills a
        /// 15-by-15 circle inside the 16-pixel bitmap.
        /// </summary>
        void DrawObjectOnBitmap(Graphics CurrentGraphics, Boolean IsText, Brush ColorToDraw)
        {
            try
            {
                if (IsText == true)
                {
                    using (Font TextFont = new Font(FontFamily.GenericSerif, 12))
                    {
                        CurrentGraphics.DrawString("T", TextFont, ColorToDraw, new PointF(0, 0));
                    }
                }
                else
                {
                    CurrentGraphics.FillEllipse(ColorToDraw, 0, 0, 15, 15);
                }

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// IndexOffset sets the item ids and StartIndex sets the icon ids. For fore colours both
        /// run 121 to 141. For back colours the ids run 215 to 235 and the icons 216 to 236.
        /// Captions are translated, so Execute uses the item's position to find the colour name.
        /// </summary>
        void AddColorsToButtonPopup(CommandBarPopup ColorDropDownButton, Int32 IndexOffset, Boolean IsText)
        {
            try
            {
                // The icon offsets depend only on IsText, 121 for text and 216 for back colours,
                // whatever IndexOffset is passed.
                if (IsText == true)
                {
                    AddColorIconsToImageManager(121, IsText);
                }
                else
                {
                    AddColorIconsToImageManager(216, IsText);
                }

                Int32 StartIndex;
                if (IsText == true)
                {
                    StartIndex = 121;
                }
                else
                {
                    StartIndex = 216;
                }

                CommandBarButton ColorButton;
                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset, Helper.Translate("Black"), -1, false);
                ColorButton.IconId = StartIndex;

                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 1, Helper.Translate("Gray"), -1, false);
                ColorButton.IconId = StartIndex + 1;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 2, Helper.Translate("DarkGray"), -1, false);
                ColorButton.IconId = StartIndex + 2;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 3, Helper.Translate("LightGray"), -1, false);
                ColorButton.IconId = StartIndex + 3;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 4, Helper.Translate("White"), -1, false);
                ColorButton.IconId = StartIndex + 4;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 5, Helper.Translate("Aquamarine"), -1, false);
                ColorButton.IconId = StartIndex + 5;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 6, Helper.Translate("Blue"), -1, false);
                ColorButton.IconId = StartIndex + 6;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 7, Helper.Translate("Navy"), -1, false);
                ColorButton.IconId = StartIndex + 7;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 8, Helper.Translate("Purple"), -1, false);
                ColorButton.IconId = StartIndex + 8;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 9, Helper.Translate("DeepPink"), -1, false);
                ColorButton.IconId = StartIndex + 9;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 10, Helper.Translate("Violet"), -1, false);
                ColorButton.IconId = StartIndex + 10;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 11, Helper.Translate("Pink"), -1, false);
                ColorButton.IconId = StartIndex + 11;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 12, Helper.Translate("DarkGreen"), -1, false);
                ColorButton.IconId = StartIndex + 12;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 13, Helper.Translate("Green"), -1, false);
                ColorButton.IconId = StartIndex + 13;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 14, Helper.Translate("YellowGreen"), -1, false);
                ColorButton.IconId = StartIndex + 14;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 15, Helper.Translate("Yellow"), -1, false);
                ColorButton.IconId = StartIndex + 15;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 16, Helper.Translate("Orange"), -1, false);
                ColorButton.IconId = StartIndex + 16;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 17, Helper.Translate("Red"), -1, false);
                ColorButton.IconId = StartIndex + 17;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 18, Helper.Translate("Brown"), -1, false);
                ColorButton.IconId = StartIndex + 18;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 19, Helper.Translate("BurlyWood"), -1, false);
                ColorButton.IconId = StartIndex + 19;


                ColorButton = (CommandBarButton)ColorDropDownButton.CommandBar.Controls.Add(XTPControlType.xtpControlButton, IndexOffset + 20, Helper.Translate("Beige"), -1, false);
                ColorButton.IconId = StartIndex + 20;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

        }

        /// <summary>
        /// Builds an empty table for pasting. Example: 2 rows, 3 columns and border 1 give a table
        /// with border="1" containing two tr rows of three empty td cells each. With zero or
        /// negative counts the loops never run, which leaves an empty tbody.
        /// </summary>
        String CreateTableHtml(Int32 numrows, Int32 numcols, Int32 border)
        {
            try
            {
                StringBuilder TableHTMLString = new StringBuilder();
                TableHTMLString.AppendLine("<table border=\"" + border.ToString() + "\">");
                TableHTMLString.AppendLine("<tbody>");

                for (Int32 row = 0; row < numrows; row++)
                {
                    TableHTMLString.AppendLine("<tr>");
                    for (Int32 cell = 0; cell < numcols; cell++)
                    {
                        TableHTMLString.AppendLine("<td></td>");
                    }
                    TableHTMLString.AppendLine("</tr>");
                }

                TableHTMLString.AppendLine("</tbody>");
                TableHTMLString.AppendLine("</table>");
                return TableHTMLString.ToString();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

        }

        /// <summary>
        /// Every item is taken as a CommandBarControl, as the font settings bar also holds a combo
        /// box and popups. The file bar is optional and is therefore null-checked.
        /// </summary>
        public void EnableToolbar(Boolean Enable)
        {
            try
            {
                foreach (CommandBarControl Item in EditOptions.Controls)
                {
                    Item.Enabled = Enable;
                }

                foreach (CommandBarControl Item in GeneralFontSettings.Controls)
                {
                    Item.Enabled = Enable;
                }

                foreach (CommandBarControl Item in GeneralHtmlOptions.Controls)
                {
                    Item.Enabled = Enable;
                }

                foreach (CommandBarControl Item in AdditionalFontOptions.Controls)
                {
                    Item.Enabled = Enable;
                }

                if (AdditionalFileOptions != null)
                {
                    foreach (CommandBarControl Item in AdditionalFileOptions.Controls)
                    {
                        Item.Enabled = Enable;
                    }
                }

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Moves keyboard focus to the browser control, for example after the host has shown the
        /// editor.
        /// </summary>
        public void SetFocusToEditor()
        {
            try
            {
                WebHtmlEditor.Focus();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Saves the command bar layout as a string for the host to store. LoadSettingsXml restores
        /// it from that same string.
        /// </summary>
        public String GetSaveSettingsXml()
        {
            try
            {
                return CommandBarsMain.SaveStateToString(false, false);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        public void LoadSettingsXml(String StringPreference)
        {
            try
            {
                CommandBarsMain.LoadStateFromString(StringPreference, false);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// The sender is always null, so subscribers must not rely on it to tell editors apart.
        /// </summary>
        void HtmlEditorContentChanged()
        {

            if (ContentChanged != null)
            {
                ContentChanged(null, new EventArgs());
            }

        }

        /// <summary>
        /// CommandBarsMain_Execute calls this before every command except Undo and Redo.
        /// </summary>
        void HtmlEditorBeforeContentChanged()
        {
            // "#REDO#" is the marker for "nothing to redo" and is checked in tsbRedo_Click. Undo
            // checks the separate marker "#UNDO#", which the constructor assigns and the snapshot
            // below replaces.
            RedoHtmlContent = "#REDO#";
            BtnRedo.Enabled = false;

            //Store current document Text as we need to be able to restore it
            UndoHtmlContent = WebHtmlEditor.DocumentText;

        }

        /// <summary>
        /// This and the ExecCommand wrappers below act on the current selection of the design-mode
        /// document. Each catch discards errors, so Execute still goes on to raise ContentChanged.
        /// </summary>
        private void tsbBold_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Bold", false, null);
            }
            catch (Exception)
            {


            }
        }

        private void tsbItalic_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Italic", false, null);
            }
            catch (Exception)
            {


            }
        }

        private void tsbUnderline_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Underline", false, null);
            }
            catch (Exception)
            {


            }
        }

        private void tsbStrikethrough_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Strikethrough", false, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbRemoveFormat_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("RemoveFormat", false, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbSuperscript_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Superscript", false, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbSubscript_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Subscript", false, null);
            }
            catch (Exception)
            {


            }

        }

        /// <summary>
        /// The name is the combo's text, which is a family name from FontFamily.Families.
        /// </summary>
        private void cbxFontName_SelectedIndexChanged(String FontName)
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("FontName", false, FontName);
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// FontSize takes the HTML sizes 1 to 7, which the font-size popup supplies.
        /// </summary>
        private void cbxFontSize_SelectedIndexChanged(Int32 FontSize)
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("FontSize", false, FontSize);
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// After applying the colour to the selection, the fore-colour popup takes the chosen
        /// item's icon. Example: item id 138 gives ColorNames[138 - 120 - 1] = ColorNames[17], Red,
        /// and icon 138.
        /// </summary>
        private void tsbSelectColor_Click(String ColorName, Int32 IconId)
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("ForeColor", false, ColorName);
                GeneralFontSettings.FindControl(XTPControlType.xtpControlPopup, ForeColorOffset, true, true).IconId = IconId;
            }
            catch (Exception)
            {


            }

        }

        private void tsbLeftAlign_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("JustifyLeft", false, null);
            }
            catch (Exception)
            {


            }
        }

        private void tsbRightAlign_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("JustifyRight", false, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbCenterAlign_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("JustifyCenter", false, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbJustifyFull_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("JustifyFull", false, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbBulletedList_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("InsertUnorderedList", false, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbNumberList_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("InsertOrderedList", false, null);
            }
            catch (Exception)
            {


            }
        }

        private void tsbIncreaseIndent_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Indent", false, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbDecreaseIndent_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Outdent", false, null);
            }
            catch (Exception)
            {


            }

        }

        /// <summary>
        /// Nothing happens without a subscriber. Otherwise the anchor is built from the
        /// subscriber's link and name and pasted over the current selection range.
        /// </summary>
        private void tsbInsertSecureHyperlink_Click()
        {
            try
            {
                if (InsertSecureLinkClicked != null)
                {
                    String OperationLinkage = null;
                    string LinkName = null;

                    String LinkToEnter = InsertSecureLinkClicked(out OperationLinkage, out LinkName);

                    IHTMLTxtRange range = (IHTMLTxtRange)HtmlDocumentEditingInstance.selection.createRange();

                    range.pasteHTML("<a href=\"" + LinkToEnter + "\">" + LinkName + "</a>");
                }

            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// With showUI set to true, the browser shows its own hyperlink dialog.
        /// </summary>
        private void tsbInsertHyperlink_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("CreateLink", true, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbUnlink_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Unlink", false, null);
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// With showUI set to true, the browser shows its own image dialog.
        /// </summary>
        private void tsbInsertImage_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("InsertImage", true, null);
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// The range is taken before the dialog opens, so the table goes where the selection was
        /// when the command ran. Nothing is pasted if the dialog is cancelled.
        /// </summary>
        private void tsbInsertTable_Click()
        {
            try
            {
                IHTMLTxtRange range = (IHTMLTxtRange)HtmlDocumentEditingInstance.selection.createRange();

                using (frmCreateTable CreateTableDialog = new frmCreateTable())
                {
                    if (CreateTableDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        range.pasteHTML(CreateTableHtml(CreateTableDialog.NumberRows, CreateTableDialog.NumberColumns, CreateTableDialog.Border));
                    }
                }

            }
            catch (Exception)
            {


            }

        }

        private void tsbInsertRule_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("InsertHorizontalRule", false, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbCut_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Cut", false, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbCopy_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Copy", false, null);
            }
            catch (Exception)
            {


            }

        }

        private void tsbPaste_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Paste", false, null);
            }
            catch (Exception)
            {


            }

        }

        /// <summary>
        /// Undo is only reached through Execute, which skips the snapshot for it, so the stored
        /// text is still the text from before the last command.
        /// </summary>
        private void tsbUndo_Click()
        {
            try
            {
                // Before any edit has been recorded, UndoHtmlContent still holds the "#UNDO#" marker
                // and nothing happens. The current text is kept in RedoHtmlContent before the
                // document is rewritten, so it can be restored.
                if (UndoHtmlContent != "#UNDO#")
                {
                    BtnRedo.Enabled = true;
                    RedoHtmlContent = WebHtmlEditor.DocumentText;
                    // OpenNew(true) replaces the current document and Write loads the snapshot
                    // into it. Example: text A, then Bold stores A and yields B. Undo stores B for
                    // redo and writes A, and Redo writes B back. The undo snapshot stays A, so a
                    // second Undo writes A again and stores that text for redo.
                    WebHtmlEditor.Document.OpenNew(true);
                    WebHtmlEditor.Document.Write(UndoHtmlContent);

                }

            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// One Redo is allowed per Undo: after writing the text back, the marker and the disabled
        /// button are restored.
        /// </summary>
        private void tsbRedo_Click()
        {
            try
            {
                if (RedoHtmlContent != "#REDO#")
                {
                    WebHtmlEditor.Document.OpenNew(true);
                    WebHtmlEditor.Document.Write(RedoHtmlContent);
                    RedoHtmlContent = "#REDO#";
                    BtnRedo.Enabled = false;

                }
            }
            catch (Exception)
            {


            }

        }

        private void tsbPrint_Click()
        {
            try
            {
                WebHtmlEditor.Document.ExecCommand("Print", false, null);
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Navigating to a blank page replaces the document without prompting. Unsaved changes are
        /// lost. The opened file's name is forgotten, so the next Save asks for a new one.
        /// </summary>
        private void tsbNew_Click()
        {
            try
            {
                WebHtmlEditor.Navigate("about:blank");
                CurrentFilename = null;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "BELMEVEL Email Template Designer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for a template file and loads it into the browser. Cancelling the dialog leaves the
        /// document unchanged.
        /// </summary>
        private void tsbOpen_Click()
        {
            try
            {
                if (OpenTemplateDialog.ShowDialog() == DialogResult.OK)
                {
                    // The close() call and the open() call below act on the document held before
                    // this navigation. The field is replaced only when DocumentCompleted fires for
                    // the opened file. CurrentFilename is set as soon as navigation starts.
                    HtmlDocumentEditingInstance.close();
                    WebHtmlEditor.Navigate(OpenTemplateDialog.FileName);
                    CurrentFilename = OpenTemplateDialog.FileName;
                    //Following forces it to allow editing
                    HtmlDocumentEditingInstance.open("text/html", Missing.Value, Missing.Value, Missing.Value);
                }



            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "BELMEVEL Email Template Designer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A SaveClicked subscriber takes priority. Otherwise the text goes to the remembered file,
        /// and with no remembered name Save As asks for one.
        /// </summary>
        private void tsbSave_Click()
        {
            try
            {
                if (SaveClicked != null)
                {
                    SaveClicked(this, new EventArgs());
                }
                else
                {
                    if (String.IsNullOrEmpty(CurrentFilename) == false)
                    {
                        String FileContent = WebHtmlEditor.DocumentText;
                        // The file is overwritten, not appended to, using the Windows-1252 code
                        // page. Characters outside that code page are replaced by the encoding's
                        // fallback.
                        System.IO.StreamWriter Writer = new System.IO.StreamWriter(CurrentFilename, false, Encoding.GetEncoding("windows-1252"));
                        Writer.Write(FileContent);
                        Writer.Close();
                    }
                    else
                    {
                        tsbSaveAs_Click();
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "BELMEVEL Email Template Designer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }

        /// <summary>
        /// Pastes the item's Tag wrapped in braces at the selection. Example: a Tag of Name inserts
        /// {Name}. Senders that are not ToolStripDropDownItem are ignored.
        /// </summary>
        private void tsbInsertFormatArgument_Click(Object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripDropDownItem)
                {
                    ToolStripDropDownItem Item = (ToolStripDropDownItem)sender;

                    IHTMLTxtRange range = (IHTMLTxtRange)HtmlDocumentEditingInstance.selection.createRange();

                    range.pasteHTML("{" + Item.Tag.ToString() + "}");

                }

            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// bgColor sets the whole page's background, not the selection's. Example: item id 232
        /// gives ColorNames[232 - 215] = ColorNames[17], Red, and the popup takes icon 233.
        /// </summary>
        private void tsbBackColor_Click(String BackColor, Int32 IconId)
        {
            try
            {
                HtmlDocumentEditingInstance.bgColor = BackColor;

                GeneralHtmlOptions.FindControl(XTPControlType.xtpControlPopup, BackColorOffset, true, true).IconId = IconId;
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Writes the text under the chosen name and does nothing on cancel. The name is not stored
        /// in CurrentFilename, so a later Save prompts again.
        /// </summary>
        private void tsbSaveAs_Click()
        {
            try
            {
                if (SaveTemplateDialog.ShowDialog() == DialogResult.OK)
                {
                    String FileContent = WebHtmlEditor.DocumentText;
                    System.IO.StreamWriter Writer = new System.IO.StreamWriter(SaveTemplateDialog.FileName, false, Encoding.GetEncoding("windows-1252"));
                    Writer.Write(FileContent);
                    Writer.Close();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "BELMEVEL Email Template Designer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Dispatches every toolbar command. Range checks come first for the font-size and colour
        /// items, then a switch handles the single ids. ContentChanged is raised at the end.
        /// </summary>
        private void CommandBarsMain_Execute(object sender, _DCommandBarsEvents_ExecuteEvent e)
        {
            try
            {
                // Undo and Redo skip the snapshot. Taking it would overwrite the stored text with
                // the current text just before Undo writes it back, so nothing would change.
                if (e.control.Id != SelectUndo && e.control.Id != SelectRedo)
                {
                    HtmlEditorBeforeContentChanged();
                }

                // Font-size item ids run from FontSizeOffset + 1 to FontSizeOffset + 7.
                // Subtracting the offset gives the HTML size directly. For example, id 113 gives
                // 113 - 110 = 3. The popup itself has id 0, so it never reaches this branch.
                if (e.control.Id >= FontSizeOffset && e.control.Id < ForeColorOffset)
                {
                    // This range check comes before the colour checks and the switch, so ids 110
                    // to 119 never reach them.
                    cbxFontSize_SelectedIndexChanged(e.control.Id - FontSizeOffset);
                }
                else if (e.control.Id >= ForeColorOffset && e.control.Id < AlignLeft)
                {
                    // The colour items start at ForeColorOffset + 1; their position gives the
                    // colour name, as the captions are translated.
                    tsbSelectColor_Click(ColorNames[e.control.Id - ForeColorOffset - 1], e.control.IconId);
                }
                else if(e.control.Id >= BackColorOffset && e.control.Id < FontBold)
                {
                    // The colour items start at BackColorOffset, the back-colour popup's own id.
                    tsbBackColor_Click(ColorNames[e.control.Id - BackColorOffset], e.control.IconId);
                }
                else
                {
                    // Ids that match no case, such as the font-size popup's 0, fall to default and
                    // do nothing. ContentChanged is still raised below.
                    switch (e.control.Id)
                    {
                        case FontSelectComboBox:
                            // Selecting a combo item arrives here with the combo itself as the
                            // control, so its Text holds the chosen name.
                            cbxFontName_SelectedIndexChanged(((CommandBarComboBox)e.control).Text);
                            break;
                        case AlignLeft:
                            tsbLeftAlign_Click();
                            break;
                        case AlignRight:
                            tsbRightAlign_Click();
                            break;
                        case AlignCenter:
                            tsbCenterAlign_Click();
                            break;
                        case FullJustify:
                            tsbJustifyFull_Click();
                            break;
                        case BulletList:
                            tsbBulletedList_Click();
                            break;
                        case NumberedList:
                            tsbNumberList_Click();
                            break;
                        case IncreaseIndent:
                            tsbIncreaseIndent_Click();
                            break;
                        case DecreaseIndent:
                            tsbDecreaseIndent_Click();
                            break;
                        case InsertSecureWorkflowCall:
                            tsbInsertSecureHyperlink_Click();
                            break;
                        case InsertHyperlink:
                            tsbInsertHyperlink_Click();
                            break;
                        case RemoveLink:
                            tsbUnlink_Click();
                            break;
                        case InsertImage:
                            tsbInsertImage_Click();
                            break;
                        case InsertTable:
                            tsbInsertTable_Click();
                            break;
                        case InsertRule:
                            tsbInsertRule_Click();
                            break;
                        case FontBold:
                            tsbBold_Click();
                            break;
                        case FontItalic:
                            tsbItalic_Click();
                            break;
                        case FontUnderline:
                            tsbUnderline_Click();
                            break;
                        case FontStrikeThrough:
                            tsbStrikethrough_Click();
                            break;
                        case FontSuperScript:
                            tsbSuperscript_Click();
                            break;
                        case FontSubScript:
                            tsbSubscript_Click();
                            break;
                        case RemoveFormat:
                            tsbRemoveFormat_Click();
                            break;
                        case SelectCopy:
                            tsbCopy_Click();
                            break;
                        case SelectCut:
                            tsbCut_Click();
                            break;
                        case SelectPaste:
                            tsbPaste_Click();
                            break;
                        case SelectUndo:
                            tsbUndo_Click();
                            break;
                        case SelectRedo:
                            tsbRedo_Click();
                            break;
                        case SelectPrint:
                            tsbPrint_Click();
                            break;
                        case FileNew:
                            tsbNew_Click();
                            break;
                        case FileOpen:
                            tsbOpen_Click();
                            break;
                        case FileSave:
                            tsbSave_Click();
                            break;
                        case FileSaveAs:
                            tsbSaveAs_Click();
                            break;
                        default:
                            break;
                    }
                }




                // Raised after every other command, including ones that leave the text unchanged
                // such as Copy and Print, and also when the handler's own catch discarded an
                // error.
                if (e.control.Id != FileSave)
                {
                    HtmlEditorContentChanged();
                }

            }
            catch (Exception)
            {


            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the components container is released here. base.Dispose disposes the child controls
        /// in Controls, including the panel and the browser inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two ActiveX hosts from their saved resource state between BeginInit and
        /// EndInit, and wires Execute to CommandBarsMain_Execute. It also sets up the open and save
        /// dialogs, both filtered to .htm and .html files.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELMEVELHtmlEditor));
            this.CommandBarsMain = new AxXtremeCommandBars.AxCommandBars();
            this.ImageManagerMain = new AxXtremeCommandBars.AxImageManager();
            this.OpenTemplateDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveTemplateDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.CommandBarsMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageManagerMain)).BeginInit();
            this.SuspendLayout();
            // 
            // CommandBarsMain
            // 
            this.CommandBarsMain.Enabled = true;
            this.CommandBarsMain.Location = new System.Drawing.Point(3, 3);
            this.CommandBarsMain.Name = "CommandBarsMain";
            this.CommandBarsMain.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("CommandBarsMain.OcxState")));
            this.CommandBarsMain.Size = new System.Drawing.Size(24, 24);
            this.CommandBarsMain.TabIndex = 8;
            this.CommandBarsMain.Execute += new AxXtremeCommandBars._DCommandBarsEvents_ExecuteEventHandler(this.CommandBarsMain_Execute);
            // 
            // ImageManagerMain
            // 
            this.ImageManagerMain.Enabled = true;
            this.ImageManagerMain.Location = new System.Drawing.Point(33, 3);
            this.ImageManagerMain.Name = "ImageManagerMain";
            this.ImageManagerMain.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ImageManagerMain.OcxState")));
            this.ImageManagerMain.Size = new System.Drawing.Size(24, 24);
            this.ImageManagerMain.TabIndex = 9;
            // 
            // OpenTemplateDialog
            // 
            this.OpenTemplateDialog.DefaultExt = "htm";
            this.OpenTemplateDialog.Filter = "Html Email Template|*.htm;*.html";
            this.OpenTemplateDialog.RestoreDirectory = true;
            this.OpenTemplateDialog.Title = "Open Html Email Template";
            // 
            // SaveTemplateDialog
            // 
            this.SaveTemplateDialog.DefaultExt = "htm";
            this.SaveTemplateDialog.Filter = "Html Email Template|*.htm;*.html";
            this.SaveTemplateDialog.RestoreDirectory = true;
            this.SaveTemplateDialog.Title = "Save Html Email Template";
            // 
            // BELMEVELHtmlEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ImageManagerMain);
            this.Controls.Add(this.CommandBarsMain);
            this.Name = "BELMEVELHtmlEditor";
            this.Size = new System.Drawing.Size(300, 300);
            ((System.ComponentModel.ISupportInitialize)(this.CommandBarsMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageManagerMain)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// CommandBarsMain holds every toolbar and ImageManagerMain holds the icons, including the
        /// colour swatches drawn at run time. The dialogs serve Open and Save As.
        /// </summary>
        private AxXtremeCommandBars.AxCommandBars CommandBarsMain;
        private AxXtremeCommandBars.AxImageManager ImageManagerMain;
        private System.Windows.Forms.OpenFileDialog OpenTemplateDialog;
        private System.Windows.Forms.SaveFileDialog SaveTemplateDialog;

    }
}
