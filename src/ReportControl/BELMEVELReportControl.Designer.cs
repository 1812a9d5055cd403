namespace SyneRen.ReportControl
{
    partial class BELMEVELReportControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELMEVELReportControl));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridLineStylesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noGridLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalSmallDotsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeDotsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dashesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noGridLinesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.smallDotsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeDotsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dashesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.solidToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gridLineColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHeadersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.freezeColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.none0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeze1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeze2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeze3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeze4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeze5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.groupByBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupByFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.removeColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fieldChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.automaticColumnSizingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bestFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.filterTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.wndReportControl = new AxXtremeReportControl.AxReportControl();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wndReportControl)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customizeToolStripMenuItem,
            this.toolStripSeparator5,
            this.groupByBoxToolStripMenuItem,
            this.groupByFieldToolStripMenuItem,
            this.toolStripSeparator1,
            this.removeColumnToolStripMenuItem,
            this.fieldChooserToolStripMenuItem,
            this.toolStripSeparator2,
            this.automaticColumnSizingToolStripMenuItem,
            this.bestFitToolStripMenuItem,
            this.alignmentToolStripMenuItem,
            this.toolStripSeparator3,
            this.autoToolStripMenuItem,
            this.multiToolStripMenuItem,
            this.toolStripSeparator6,
            this.filterTextToolStripMenuItem,
            this.resetViewToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(211, 298);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridLineStylesToolStripMenuItem,
            this.columnHeadersToolStripMenuItem,
            this.toolStripSeparator4,
            this.freezeColumnsToolStripMenuItem});
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.customizeToolStripMenuItem.Text = "Customi&ze";
            this.customizeToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // gridLineStylesToolStripMenuItem
            // 
            this.gridLineStylesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horizontalToolStripMenuItem,
            this.verticalToolStripMenuItem,
            this.gridLineColorToolStripMenuItem});
            this.gridLineStylesToolStripMenuItem.Name = "gridLineStylesToolStripMenuItem";
            this.gridLineStylesToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.gridLineStylesToolStripMenuItem.Text = "Grid &Line Styles";
            // 
            // horizontalToolStripMenuItem
            // 
            this.horizontalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noGridLinesToolStripMenuItem,
            this.horizontalSmallDotsToolStripMenuItem,
            this.largeDotsToolStripMenuItem,
            this.dashesToolStripMenuItem,
            this.solidToolStripMenuItem});
            this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
            this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.horizontalToolStripMenuItem.Text = "&Horizontal";
            this.horizontalToolStripMenuItem.Click += new System.EventHandler(this.horizontalToolStripMenuItem_Click);
            // 
            // noGridLinesToolStripMenuItem
            // 
            this.noGridLinesToolStripMenuItem.Name = "noGridLinesToolStripMenuItem";
            this.noGridLinesToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.noGridLinesToolStripMenuItem.Text = "&No Grid Lines";
            this.noGridLinesToolStripMenuItem.Click += new System.EventHandler(this.noGridLinesToolStripMenuItem_Click);
            // 
            // horizontalSmallDotsToolStripMenuItem
            // 
            this.horizontalSmallDotsToolStripMenuItem.Name = "horizontalSmallDotsToolStripMenuItem";
            this.horizontalSmallDotsToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.horizontalSmallDotsToolStripMenuItem.Text = "&Small Dots";
            this.horizontalSmallDotsToolStripMenuItem.Click += new System.EventHandler(this.horizontalSmallDotsToolStripMenuItem_Click);
            // 
            // largeDotsToolStripMenuItem
            // 
            this.largeDotsToolStripMenuItem.Name = "largeDotsToolStripMenuItem";
            this.largeDotsToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.largeDotsToolStripMenuItem.Text = "&Large Dots";
            this.largeDotsToolStripMenuItem.Click += new System.EventHandler(this.largeDotsToolStripMenuItem_Click);
            // 
            // dashesToolStripMenuItem
            // 
            this.dashesToolStripMenuItem.Name = "dashesToolStripMenuItem";
            this.dashesToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.dashesToolStripMenuItem.Text = "&Dashes";
            this.dashesToolStripMenuItem.Click += new System.EventHandler(this.dashesToolStripMenuItem_Click);
            // 
            // solidToolStripMenuItem
            // 
            this.solidToolStripMenuItem.Checked = true;
            this.solidToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.solidToolStripMenuItem.Name = "solidToolStripMenuItem";
            this.solidToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.solidToolStripMenuItem.Text = "S&olid";
            this.solidToolStripMenuItem.Click += new System.EventHandler(this.solidToolStripMenuItem_Click);
            // 
            // verticalToolStripMenuItem
            // 
            this.verticalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noGridLinesToolStripMenuItem1,
            this.smallDotsToolStripMenuItem,
            this.largeDotsToolStripMenuItem1,
            this.dashesToolStripMenuItem1,
            this.solidToolStripMenuItem1});
            this.verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
            this.verticalToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.verticalToolStripMenuItem.Text = "&Vertical";
            // 
            // noGridLinesToolStripMenuItem1
            // 
            this.noGridLinesToolStripMenuItem1.Checked = true;
            this.noGridLinesToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.noGridLinesToolStripMenuItem1.Name = "noGridLinesToolStripMenuItem1";
            this.noGridLinesToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.noGridLinesToolStripMenuItem1.Text = "&No Grid Lines";
            this.noGridLinesToolStripMenuItem1.Click += new System.EventHandler(this.noGridLinesToolStripMenuItem1_Click);
            // 
            // smallDotsToolStripMenuItem
            // 
            this.smallDotsToolStripMenuItem.Name = "smallDotsToolStripMenuItem";
            this.smallDotsToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.smallDotsToolStripMenuItem.Text = "&Small Dots";
            this.smallDotsToolStripMenuItem.Click += new System.EventHandler(this.smallDotsToolStripMenuItem_Click_1);
            // 
            // largeDotsToolStripMenuItem1
            // 
            this.largeDotsToolStripMenuItem1.Name = "largeDotsToolStripMenuItem1";
            this.largeDotsToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.largeDotsToolStripMenuItem1.Text = "&Large Dots";
            this.largeDotsToolStripMenuItem1.Click += new System.EventHandler(this.largeDotsToolStripMenuItem1_Click);
            // 
            // dashesToolStripMenuItem1
            // 
            this.dashesToolStripMenuItem1.Name = "dashesToolStripMenuItem1";
            this.dashesToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.dashesToolStripMenuItem1.Text = "&Dashes";
            this.dashesToolStripMenuItem1.Click += new System.EventHandler(this.dashesToolStripMenuItem1_Click);
            // 
            // solidToolStripMenuItem1
            // 
            this.solidToolStripMenuItem1.Name = "solidToolStripMenuItem1";
            this.solidToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.solidToolStripMenuItem1.Text = "S&olid";
            this.solidToolStripMenuItem1.Click += new System.EventHandler(this.solidToolStripMenuItem1_Click);
            // 
            // gridLineColorToolStripMenuItem
            // 
            this.gridLineColorToolStripMenuItem.Name = "gridLineColorToolStripMenuItem";
            this.gridLineColorToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.gridLineColorToolStripMenuItem.Text = "Grid Line &Color...";
            this.gridLineColorToolStripMenuItem.Click += new System.EventHandler(this.gridLineColorToolStripMenuItem_Click);
            // 
            // columnHeadersToolStripMenuItem
            // 
            this.columnHeadersToolStripMenuItem.Checked = true;
            this.columnHeadersToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.columnHeadersToolStripMenuItem.Name = "columnHeadersToolStripMenuItem";
            this.columnHeadersToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.V)));
            this.columnHeadersToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.columnHeadersToolStripMenuItem.Text = "Column Header&s";
            this.columnHeadersToolStripMenuItem.Click += new System.EventHandler(this.columnHeadersToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(233, 6);
            // 
            // freezeColumnsToolStripMenuItem
            // 
            this.freezeColumnsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.none0ToolStripMenuItem,
            this.freeze1ToolStripMenuItem,
            this.freeze2ToolStripMenuItem,
            this.freeze3ToolStripMenuItem,
            this.freeze4ToolStripMenuItem,
            this.freeze5ToolStripMenuItem});
            this.freezeColumnsToolStripMenuItem.Name = "freezeColumnsToolStripMenuItem";
            this.freezeColumnsToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.freezeColumnsToolStripMenuItem.Text = "Freeze C&olumns";
            this.freezeColumnsToolStripMenuItem.Click += new System.EventHandler(this.freezeColumnsToolStripMenuItem_Click);
            // 
            // none0ToolStripMenuItem
            // 
            this.none0ToolStripMenuItem.Name = "none0ToolStripMenuItem";
            this.none0ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.none0ToolStripMenuItem.Text = "&None(0)";
            this.none0ToolStripMenuItem.Click += new System.EventHandler(this.none0ToolStripMenuItem_Click);
            // 
            // freeze1ToolStripMenuItem
            // 
            this.freeze1ToolStripMenuItem.Name = "freeze1ToolStripMenuItem";
            this.freeze1ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.freeze1ToolStripMenuItem.Text = "&1";
            this.freeze1ToolStripMenuItem.Click += new System.EventHandler(this.freeze1ToolStripMenuItem_Click);
            // 
            // freeze2ToolStripMenuItem
            // 
            this.freeze2ToolStripMenuItem.Name = "freeze2ToolStripMenuItem";
            this.freeze2ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.freeze2ToolStripMenuItem.Text = "&2";
            this.freeze2ToolStripMenuItem.Click += new System.EventHandler(this.freeze2ToolStripMenuItem_Click);
            // 
            // freeze3ToolStripMenuItem
            // 
            this.freeze3ToolStripMenuItem.Name = "freeze3ToolStripMenuItem";
            this.freeze3ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.freeze3ToolStripMenuItem.Text = "&3";
            this.freeze3ToolStripMenuItem.Click += new System.EventHandler(this.freeze3ToolStripMenuItem_Click);
            // 
            // freeze4ToolStripMenuItem
            // 
            this.freeze4ToolStripMenuItem.Name = "freeze4ToolStripMenuItem";
            this.freeze4ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.freeze4ToolStripMenuItem.Text = "&4";
            this.freeze4ToolStripMenuItem.Click += new System.EventHandler(this.freeze4ToolStripMenuItem_Click);
            // 
            // freeze5ToolStripMenuItem
            // 
            this.freeze5ToolStripMenuItem.Name = "freeze5ToolStripMenuItem";
            this.freeze5ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.freeze5ToolStripMenuItem.Text = "&5";
            this.freeze5ToolStripMenuItem.Click += new System.EventHandler(this.freeze5ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(207, 6);
            // 
            // groupByBoxToolStripMenuItem
            // 
            this.groupByBoxToolStripMenuItem.Name = "groupByBoxToolStripMenuItem";
            this.groupByBoxToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.groupByBoxToolStripMenuItem.Text = "&Group by Box";
            this.groupByBoxToolStripMenuItem.Click += new System.EventHandler(this.groupByBoxToolStripMenuItem_Click);
            // 
            // groupByFieldToolStripMenuItem
            // 
            this.groupByFieldToolStripMenuItem.Name = "groupByFieldToolStripMenuItem";
            this.groupByFieldToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.groupByFieldToolStripMenuItem.Text = "Group &by This Field";
            this.groupByFieldToolStripMenuItem.Click += new System.EventHandler(this.groupByFieldToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(207, 6);
            // 
            // removeColumnToolStripMenuItem
            // 
            this.removeColumnToolStripMenuItem.Name = "removeColumnToolStripMenuItem";
            this.removeColumnToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.removeColumnToolStripMenuItem.Text = "&Remove This Column";
            this.removeColumnToolStripMenuItem.Click += new System.EventHandler(this.removeColumnToolStripMenuItem_Click);
            // 
            // fieldChooserToolStripMenuItem
            // 
            this.fieldChooserToolStripMenuItem.Name = "fieldChooserToolStripMenuItem";
            this.fieldChooserToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.fieldChooserToolStripMenuItem.Text = "Field &Chooser";
            this.fieldChooserToolStripMenuItem.Click += new System.EventHandler(this.fieldChooserToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(207, 6);
            // 
            // automaticColumnSizingToolStripMenuItem
            // 
            this.automaticColumnSizingToolStripMenuItem.Name = "automaticColumnSizingToolStripMenuItem";
            this.automaticColumnSizingToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.automaticColumnSizingToolStripMenuItem.Text = "Automatic Column &Sizing";
            this.automaticColumnSizingToolStripMenuItem.Click += new System.EventHandler(this.automaticColumnSizingToolStripMenuItem_Click);
            // 
            // bestFitToolStripMenuItem
            // 
            this.bestFitToolStripMenuItem.Name = "bestFitToolStripMenuItem";
            this.bestFitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.F5)));
            this.bestFitToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.bestFitToolStripMenuItem.Text = "Best Fi&t";
            this.bestFitToolStripMenuItem.Click += new System.EventHandler(this.bestFitToolStripMenuItem_Click);
            // 
            // alignmentToolStripMenuItem
            // 
            this.alignmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftToolStripMenuItem,
            this.centreToolStripMenuItem,
            this.rightToolStripMenuItem});
            this.alignmentToolStripMenuItem.Name = "alignmentToolStripMenuItem";
            this.alignmentToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.alignmentToolStripMenuItem.Text = "Alig&nment";
            // 
            // leftToolStripMenuItem
            // 
            this.leftToolStripMenuItem.Checked = true;
            this.leftToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.leftToolStripMenuItem.Name = "leftToolStripMenuItem";
            this.leftToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.leftToolStripMenuItem.Text = "&Left";
            this.leftToolStripMenuItem.Click += new System.EventHandler(this.leftToolStripMenuItem_Click);
            // 
            // centreToolStripMenuItem
            // 
            this.centreToolStripMenuItem.Name = "centreToolStripMenuItem";
            this.centreToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.centreToolStripMenuItem.Text = "&Center";
            this.centreToolStripMenuItem.Click += new System.EventHandler(this.centreToolStripMenuItem_Click);
            // 
            // rightToolStripMenuItem
            // 
            this.rightToolStripMenuItem.Name = "rightToolStripMenuItem";
            this.rightToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.rightToolStripMenuItem.Text = "&Right";
            this.rightToolStripMenuItem.Click += new System.EventHandler(this.rightToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(207, 6);
            // 
            // autoToolStripMenuItem
            // 
            this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            this.autoToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.autoToolStripMenuItem.Text = "&AutoPreview";
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
            // 
            // multiToolStripMenuItem
            // 
            this.multiToolStripMenuItem.Name = "multiToolStripMenuItem";
            this.multiToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.multiToolStripMenuItem.Text = "&Multi-line Layout";
            this.multiToolStripMenuItem.Click += new System.EventHandler(this.multiToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(207, 6);
            // 
            // filterTextToolStripMenuItem
            // 
            this.filterTextToolStripMenuItem.Name = "filterTextToolStripMenuItem";
            this.filterTextToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+F";
            this.filterTextToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.filterTextToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.filterTextToolStripMenuItem.Text = "&Filter Rows";
            this.filterTextToolStripMenuItem.Click += new System.EventHandler(this.filterTextToolStripMenuItem_Click);
            // 
            // resetViewToolStripMenuItem
            // 
            this.resetViewToolStripMenuItem.Name = "resetViewToolStripMenuItem";
            this.resetViewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5)));
            this.resetViewToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.resetViewToolStripMenuItem.Text = "Reset &View";
            this.resetViewToolStripMenuItem.Click += new System.EventHandler(this.resetViewToolStripMenuItem_Click);
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // wndReportControl
            // 
            this.wndReportControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wndReportControl.Location = new System.Drawing.Point(0, 0);
            this.wndReportControl.Name = "wndReportControl";
            this.wndReportControl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wndReportControl.OcxState")));
            this.wndReportControl.Size = new System.Drawing.Size(150, 150);
            this.wndReportControl.TabIndex = 1;
            this.wndReportControl.ColumnClick += new AxXtremeReportControl._DReportControlEvents_ColumnClickEventHandler(this.wndReportControl_ColumnClick);
            this.wndReportControl.RowRClick += new AxXtremeReportControl._DReportControlEvents_RowRClickEventHandler(this.wndReportControl_RowRClick);
            this.wndReportControl.KeyDownEvent += new AxXtremeReportControl._DReportControlEvents_KeyDownEventHandler(this.wndReportControl_KeyDownEvent);
            this.wndReportControl.MouseMoveEvent += new AxXtremeReportControl._DReportControlEvents_MouseMoveEventHandler(this.wndReportControl_MouseMoveEvent);
            this.wndReportControl.MouseDownEvent += new AxXtremeReportControl._DReportControlEvents_MouseDownEventHandler(this.wndReportControl_MouseDownEvent);
            this.wndReportControl.Enter += new System.EventHandler(this.wndReportControl_Enter);
            // 
            // BELMEVELReportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wndReportControl);
            this.Name = "BELMEVELReportControl";
            this.Load += new System.EventHandler(this.BELMEVELReportControl_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BELMEVELReportControl_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BELMEVELReportControl_MouseDown);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wndReportControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fieldChooserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupByBoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupByFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bestFitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem centreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem automaticColumnSizingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multiToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freezeColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem none0ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freeze1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freeze2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freeze3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freeze4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freeze5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem gridLineStylesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noGridLinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizontalSmallDotsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem largeDotsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dashesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem solidToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noGridLinesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem smallDotsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem largeDotsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dashesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem solidToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem gridLineColorToolStripMenuItem;
        
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem filterTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        public AxXtremeReportControl.AxReportControl wndReportControl;
        private System.Windows.Forms.ToolStripMenuItem columnHeadersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetViewToolStripMenuItem;

    }
}
