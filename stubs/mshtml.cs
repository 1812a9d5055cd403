// Stand-in for the browser's mshtml document interfaces. Only the browser supplies objects of
// these types; Mono's WebBrowser has no browser engine, so here none are ever handed out.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }

        object bgColor { get; set; }

        string designMode { get; set; }

        void close();

        object open(string url, object name, object features, object replace);
    }

    public interface IHTMLSelectionObject
    {
        object createRange();
    }

    public interface IHTMLTxtRange
    {
        void pasteHTML(string html);
    }
}
