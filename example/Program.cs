// Example host: the HTML editor above and the report grid below, filled from a CSV file.
// Usage: Example.exe [file.csv] [PlainEditor|EmailTemplateEditor|FullEditor|FullEditorForSidePane] [readonly]
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyneRen;
using SyneRen.ReportControl;
using XtremeReportControl;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main(string[] Args)
        {
            string CsvFile = Args.Length > 0 ? Args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "people.csv");
            BELMEVELHtmlEditor.HtmlTemplateEditorMode Mode = Args.Length > 1
                ? (BELMEVELHtmlEditor.HtmlTemplateEditorMode)Enum.Parse(typeof(BELMEVELHtmlEditor.HtmlTemplateEditorMode), Args[1])
                : BELMEVELHtmlEditor.HtmlTemplateEditorMode.EmailTemplateEditor;
            bool ReadOnly = Args.Length > 2 && Args[2] == "readonly";

            Form Window = new Form();
            Window.Text = "SyneRen example";
            Window.Size = new Size(1000, 700);

            BELMEVELHtmlEditor Editor = new BELMEVELHtmlEditor(Mode, true, ReadOnly);
            Editor.Dock = DockStyle.Top;
            Editor.Height = 350;
            if (Mode == BELMEVELHtmlEditor.HtmlTemplateEditorMode.EmailTemplateEditor)
            {
                Editor.InsertSecureLinkClicked += InsertSecureLink;
            }

            BELMEVELReportControl Report = new BELMEVELReportControl();
            Report.Dock = DockStyle.Fill;
            string[] Lines = File.ReadAllLines(CsvFile);
            string[] Captions = Lines[0].Split(',');
            for (int Index = 0; Index < Captions.Length; Index++)
            {
                Report.wndReportControl.Columns.Add(Index, Captions[Index], 100, true);
            }
            foreach (string Line in Lines.Skip(1))
            {
                ReportRecord Record = Report.wndReportControl.Records.Add();
                foreach (string Value in Line.Split(','))
                {
                    Record.AddItem(Value);
                }
            }
            Report.wndReportControl.Populate();
            Report.SetDefaults();

            Window.Controls.Add(Report);
            Window.Controls.Add(Editor);
            Application.Run(Window);
        }

        static string InsertSecureLink(out string OperationLinkage, out string LinkName)
        {
            OperationLinkage = "example-workflow";
            LinkName = "Open secure workflow";
            return "https://example.com/workflow/secure";
        }
    }
}
