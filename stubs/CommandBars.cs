// Stand-in for the XtremeCommandBars / AxXtremeCommandBars ActiveX toolbar library, which cannot
// be had on these machines. Each command bar is a ToolStrip laid across the top of the control's
// parent, one row a visible bar; buttons show their captions, as the icon handles cannot be read
// back here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using XtremeCommandBars;

namespace XtremeCommandBars
{
    public enum XTPBarPosition { xtpBarTop }

    public enum XTPToolBarFlags { xtpFlagAutoDelayOnButtonClick }

    public enum XTPControlType { xtpControlButton, xtpControlPopup, xtpControlComboBox }

    public enum XTPButtonStyle { xtpButtonIcon }

    public enum XTPVisualTheme { xtpThemeOffice2003 }

    public class CommandBarsGlobalSettings
    {
    }

    public class CommandBar
    {
        internal readonly ToolStrip Strip;
        internal readonly Action<CommandBarControl> Raise;
        readonly Action Changed;
        bool visible = true;

        internal CommandBar(ToolStrip Strip, Action Changed, Action<CommandBarControl> Raise)
        {
            this.Strip = Strip;
            this.Changed = Changed;
            this.Raise = Raise;
            Controls = new CommandBarControls(this);
        }

        public bool Customizable { get; set; }

        public CommandBarControls Controls { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Changed != null) Changed();
            }
        }

        public void EnableDocking(XTPToolBarFlags Flags)
        {
        }

        /// <summary>
        /// The control of that type and id on this bar, or, when Recursive, in its popups too.
        /// </summary>
        public CommandBarControl FindControl(XTPControlType Type, int Id, bool Visible, bool Recursive)
        {
            foreach (CommandBarControl Control in Controls)
            {
                if (Control.Type == Type && Control.Id == Id) return Control;
                CommandBarPopup Popup = Control as CommandBarPopup;
                if (Recursive && Popup != null)
                {
                    CommandBarControl Found = Popup.CommandBar.FindControl(Type, Id, Visible, Recursive);
                    if (Found != null) return Found;
                }
            }
            return null;
        }
    }

    public class CommandBarControls : IEnumerable
    {
        readonly CommandBar Bar;
        readonly List<CommandBarControl> Items = new List<CommandBarControl>();

        internal CommandBarControls(CommandBar Bar)
        {
            this.Bar = Bar;
        }

        /// <summary>
        /// Appends the control to the bar; every caller here adds at the end (Before = -1).
        /// </summary>
        public CommandBarControl Add(XTPControlType Type, int Id, string Caption, int Before, bool Temporary)
        {
            CommandBarControl Control;
            if (Type == XTPControlType.xtpControlComboBox) Control = new CommandBarComboBox(Bar);
            else if (Type == XTPControlType.xtpControlPopup) Control = new CommandBarPopup(Bar);
            else Control = new CommandBarButton(Bar);
            Bar.Strip.Items.Add(Control.Item);
            Control.Id = Id;
            Control.Caption = Caption;
            Items.Add(Control);
            return Control;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public abstract class CommandBarControl
    {
        internal readonly ToolStripItem Item;
        internal readonly XTPControlType Type;
        readonly CommandBar Bar;
        string caption;
        bool visible = true;
        bool enabled = true;
        ToolStripSeparator Separator;

        internal CommandBarControl(CommandBar Bar, ToolStripItem Item, XTPControlType Type)
        {
            this.Bar = Bar;
            this.Item = Item;
            this.Type = Type;
        }

        public int Id { get; set; }

        public int IconId { get; set; }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                // A combo box keeps its caption apart from the text of its selection.
                if (Type == XTPControlType.xtpControlComboBox) Item.ToolTipText = value;
                else Item.Text = value;
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = Item.Enabled = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = Item.Visible = value; }
        }

        /// <summary>A control that begins a group has a separator before it.</summary>
        public bool BeginGroup
        {
            get { return Separator != null; }
            set
            {
                if (value == BeginGroup) return;
                if (value)
                {
                    Separator = new ToolStripSeparator();
                    Bar.Strip.Items.Insert(Bar.Strip.Items.IndexOf(Item), Separator);
                }
                else
                {
                    Bar.Strip.Items.Remove(Separator);
                    Separator = null;
                }
            }
        }
    }

    public class CommandBarButton : CommandBarControl
    {
        internal CommandBarButton(CommandBar Bar)
            : base(Bar, Bar.Strip is ToolStripDropDown ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton(), XTPControlType.xtpControlButton)
        {
            Item.Click += delegate { Bar.Raise(this); };
        }

        public XTPButtonStyle Style { get; set; }
    }

    public class CommandBarPopup : CommandBarControl
    {
        internal CommandBarPopup(CommandBar Bar)
            : base(Bar, new ToolStripDropDownButton(), XTPControlType.xtpControlPopup)
        {
            ToolStripDropDownMenu Menu = new ToolStripDropDownMenu();
            ((ToolStripDropDownButton)Item).DropDown = Menu;
            CommandBar = new CommandBar(Menu, null, Bar.Raise);
        }

        /// <summary>The popup's items.</summary>
        public CommandBar CommandBar { get; private set; }

        public XTPButtonStyle Style { get; set; }
    }

    public class CommandBarComboBox : CommandBarControl
    {
        bool SettingListIndex;

        internal CommandBarComboBox(CommandBar Bar)
            : base(Bar, new ToolStripComboBox(), XTPControlType.xtpControlComboBox)
        {
            Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            // Only a choice made in the list raises Execute, not ListIndex set from code.
            Combo.SelectedIndexChanged += delegate { if (!SettingListIndex) Bar.Raise(this); };
        }

        ToolStripComboBox Combo
        {
            get { return (ToolStripComboBox)Item; }
        }

        public string Text
        {
            get { return Combo.Text; }
        }

        public string DescriptionText { get; set; }

        public int Width
        {
            get { return Combo.Width; }
            set { Combo.Width = value; }
        }

        /// <summary>The selected item's index from 0; one past the items selects nothing.</summary>
        public int ListIndex
        {
            get { return Combo.SelectedIndex; }
            set
            {
                SettingListIndex = true;
                Combo.SelectedIndex = value < Combo.Items.Count ? value : -1;
                SettingListIndex = false;
            }
        }

        public void AddItem(string Text, int Data)
        {
            Combo.Items.Add(Text);
        }

        /// <summary>The index of the item with that text, or -1.</summary>
        public int FindItem(string Text)
        {
            return Combo.Items.IndexOf(Text);
        }
    }

    public class ImageManagerIcons
    {
        readonly Dictionary<int, int> Handles = new Dictionary<int, int>();

        public void AddBitmap(int Handle, int Id)
        {
            Handles[Id] = Handle;
        }

        /// <summary>The bitmap handle added under that id, or null.</summary>
        public object GetImage(int Id, int Size)
        {
            int Handle;
            return Handles.TryGetValue(Id, out Handle) ? (object)Handle : null;
        }
    }
}

namespace AxXtremeCommandBars
{
    public class _DCommandBarsEvents_ExecuteEvent
    {
        public CommandBarControl control;

        public _DCommandBarsEvents_ExecuteEvent(CommandBarControl control)
        {
            this.control = control;
        }
    }

    public delegate void _DCommandBarsEvents_ExecuteEventHandler(object sender, _DCommandBarsEvents_ExecuteEvent e);

    public class _DCommandBarsEvents_ResizeClientEvent
    {
    }

    public delegate void _DCommandBarsEvents_ResizeClientEventHandler(object sender, _DCommandBarsEvents_ResizeClientEvent e);

    public class AxCommandBars : Control, ISupportInitialize
    {
        readonly List<CommandBar> Bars = new List<CommandBar>();
        Control HostParent;
        Rectangle LastClientRect;

        public AxCommandBars()
        {
            ActiveMenuBar = Add("Menu Bar", XTPBarPosition.xtpBarTop);
        }

        public event _DCommandBarsEvents_ExecuteEventHandler Execute;

        /// <summary>Raised when the area below the bars changes.</summary>
        public event _DCommandBarsEvents_ResizeClientEventHandler ResizeClient;

        public AxHost.State OcxState { get; set; }

        public CommandBar ActiveMenuBar { get; private set; }

        public ImageManagerIcons Icons { get; set; }

        public XTPVisualTheme VisualTheme { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public CommandBar Add(string Name, XTPBarPosition Position)
        {
            ToolStrip Strip = new ToolStrip();
            Strip.AutoSize = false;
            Strip.Dock = DockStyle.None;
            Strip.GripStyle = ToolStripGripStyle.Hidden;
            Strip.Text = Name;
            CommandBar Bar = new CommandBar(Strip, ArrangeBars, RaiseExecute);
            Bars.Add(Bar);
            Controls.Add(Strip);
            ArrangeBars();
            return Bar;
        }

        /// <summary>The parent's client area below the visible bars; Right and Bottom are edges.</summary>
        public void GetClientRect(out int Left, out int Top, out int Right, out int Bottom)
        {
            Size Area = Parent == null ? Size : Parent.ClientSize;
            Left = 0;
            Top = Height;
            Right = Area.Width;
            Bottom = Math.Max(Top, Area.Height);
        }

        /// <summary>One line a bar: its visibility, then each control's visible and enabled flags.</summary>
        public string SaveStateToString(bool SaveOnlyCustomized, bool SaveControls)
        {
            StringBuilder State = new StringBuilder();
            foreach (CommandBar Bar in Bars)
            {
                State.Append(Bar.Visible ? '1' : '0');
                foreach (CommandBarControl Control in Bar.Controls)
                {
                    State.Append(' ').Append(Control.Visible ? '1' : '0').Append(Control.Enabled ? '1' : '0');
                }
                State.AppendLine();
            }
            return State.ToString();
        }

        public void LoadStateFromString(string State, bool Reserved)
        {
            string[] Lines = State.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            for (int Index = 0; Index < Lines.Length && Index < Bars.Count; Index++)
            {
                string[] Fields = Lines[Index].Split(' ');
                Bars[Index].Visible = Fields[0] == "1";
                int Position = 1;
                foreach (CommandBarControl Control in Bars[Index].Controls)
                {
                    if (Position >= Fields.Length) break;
                    Control.Visible = Fields[Position][0] == '1';
                    Control.Enabled = Fields[Position][1] == '1';
                    Position++;
                }
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (HostParent != null) HostParent.Resize -= HostParent_Resize;
            HostParent = Parent;
            if (HostParent != null) HostParent.Resize += HostParent_Resize;
            base.OnParentChanged(e);
            ArrangeBars();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Once shown, the host is told the client area even if its size never changes.
            LastClientRect = Rectangle.Empty;
            ArrangeBars();
        }

        void HostParent_Resize(object sender, EventArgs e)
        {
            ArrangeBars();
        }

        void RaiseExecute(CommandBarControl Control)
        {
            if (Execute != null) Execute(this, new _DCommandBarsEvents_ExecuteEvent(Control));
        }

        /// <summary>
        /// Stacks the visible bars from the top of the parent across its width and raises
        /// ResizeClient when the area left below them changes.
        /// </summary>
        void ArrangeBars()
        {
            int BarsWidth = Parent == null ? Width : Parent.ClientSize.Width;
            int Top = 0;
            foreach (CommandBar Bar in Bars)
            {
                Bar.Strip.Visible = Bar.Visible;
                if (Bar.Visible)
                {
                    Bar.Strip.SetBounds(0, Top, BarsWidth, Bar.Strip.PreferredSize.Height);
                    Top += Bar.Strip.Height;
                }
            }
            SetBounds(0, 0, BarsWidth, Top);

            int Left, ClientTop, Right, Bottom;
            GetClientRect(out Left, out ClientTop, out Right, out Bottom);
            Rectangle ClientRect = Rectangle.FromLTRB(Left, ClientTop, Right, Bottom);
            if (ClientRect != LastClientRect)
            {
                LastClientRect = ClientRect;
                if (ResizeClient != null) ResizeClient(this, new _DCommandBarsEvents_ResizeClientEvent());
            }
        }
    }

    public class AxImageManager : Control, ISupportInitialize
    {
        public AxImageManager()
        {
            // Holds the icons only; it shows nothing at run time.
            Visible = false;
            Icons = new ImageManagerIcons();
        }

        public AxHost.State OcxState { get; set; }

        public ImageManagerIcons Icons { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
