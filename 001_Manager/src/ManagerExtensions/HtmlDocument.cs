using System;
using System.Text;

namespace ManagerExtensions
{
    /// <summary>
    /// Owns the HTML text being written. Each element helper opens an element writer of
    /// ManagerExtensions.Html on that text; disposing it closes the element. ToString returns the
    /// HTML written so far.
    /// </summary>
    public abstract class HtmlDocument
    {
        private StringBuilder sb = new StringBuilder();

        public void Write(string text)
        {
            sb.Append(text);
        }

        public IDisposable Table(string id, string @class, string style, string dataBind)
        {
            return new Html.Table(sb, id, @class, style, dataBind);
        }

        public IDisposable Tr(string id, string @class, string style)
        {
            return new Html.Tr(sb, id, @class, style: style);
        }

        public IDisposable Th(string id, string @class, string style, int? columnSpan = null)
        {
            return new Html.Th(sb, id, @class, style, colspan: columnSpan);
        }

        public IDisposable Td()
        {
            return new Html.Td(sb);
        }

        public override string ToString()
        {
            return sb.ToString();
        }
    }
}
