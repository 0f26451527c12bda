/*
 * Builds HTML by appending tags to a caller-supplied StringBuilder through disposable scope
 * objects. Each class's constructor stores the builder, builds its opening tag as one string,
 * adding pieces only for arguments that are not null, and appends it; its Dispose appends the
 * matching closing text. With nested using blocks, inner scopes are disposed before outer ones, so
 * closing tags come out in reverse order of opening and the markup nests. Anything appended to the
 * same builder between construction and Dispose lands inside the element. The builder is the only
 * state, shared by every scope that writes into it.
 */
using System;
using System.Text;

namespace ManagerExtensions.Html
{
	/// <summary>
	/// Scope for a table element; its constructor is internal, so only code in this assembly can
	/// open one directly.
	/// </summary>
	public sealed class Table : IDisposable
	{
		/// <summary>
		/// Builder shared with enclosing and nested scopes; Dispose writes the closing tag to this
		/// same instance, so it must be the builder the opening tag went into.
		/// </summary>
		private StringBuilder sb;
		/// <summary>
		/// The builder must be non-null, because the opening tag is appended before the constructor
		/// returns. Attributes come out in the fixed order id, class, style, data-bind; for example
		/// id "t1" and class "grid" give &lt;table id="t1" class="grid"&gt;.
		/// </summary>
		internal Table(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null)
		{
			this.sb = sb;
			var result = "<table";
			// A null argument leaves the attribute out entirely, while an empty string still emits
			// it with an empty value, as id="".
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			// The tag is closed and appended in a single Append, so a partly built opening tag
			// never reaches the builder.
			result += ">";
			sb.Append(result);
		}
		
		/// <summary>
		/// Each call appends the closing tag; a using block calls it once as the scope ends, after
		/// any nested scopes have written theirs.
		/// </summary>
		public void Dispose()
		{
			sb.Append("</table>");
		}

	}
	/// <summary>
	/// Scope for a tbody element; data-bind is the only attribute it can carry.
	/// </summary>
	public sealed class TBody : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Unlike Table, this constructor is public, so code outside the assembly can open a tbody
		/// on its own builder.
		/// </summary>
		public TBody(StringBuilder sb = null, string dataBind = null)
		{
			this.sb = sb;
			var result = "<tbody";
			if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</tbody>");
		}

	}
	/// <summary>
	/// Scope for a table data cell, with optional row and column spans.
	/// </summary>
	public sealed class Td : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Output order differs from parameter order: rowspan and colspan are written before
		/// data-bind. For example rowspan 2 and colspan 3 give &lt;td rowspan="2" colspan="3"&gt;.
		/// </summary>
		public Td(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null, int? rowspan = null, int? colspan = null)
		{
			this.sb = sb;
			var result = "<td";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
			// The spans are nullable ints: null omits the attribute, while any value, including 0
			// or a negative number, is written as its decimal text.
			if (rowspan != null) {
				result += " rowspan=\"" + rowspan.Value + "\"";
			}
			if (colspan != null) {
				result += " colspan=\"" + colspan.Value + "\"";
			}
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</td>");
		}

	}
	/// <summary>
	/// Scope for a tfoot element with no attributes.
	/// </summary>
	public sealed class TFoot : IDisposable
	{
		private StringBuilder sb;
		public TFoot(StringBuilder sb = null)
		{
			this.sb = sb;
			var result = "<tfoot>";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</tfoot>");
		}

	}
	/// <summary>
	/// Scope for a pre element; accepts id, class and style but no data-bind.
	/// </summary>
	public sealed class Pre : IDisposable
	{
		private StringBuilder sb;
		public Pre(StringBuilder sb = null, string id = null, string @class = null, string style = null)
		{
			this.sb = sb;
			var result = "<pre";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</pre>");
		}

	}
	/// <summary>
	/// Scope for a code element, built the same way as Pre with id, class and style only.
	/// </summary>
	public sealed class Code : IDisposable
	{
		private StringBuilder sb;
		public Code(StringBuilder sb = null, string id = null, string @class = null, string style = null)
		{
			this.sb = sb;
			var result = "<code";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</code>");
		}

	}
	public sealed class H1 : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// The parameters list dataBind before style, yet style is emitted first; positional
		/// callers must follow the parameter order, not the output order.
		/// </summary>
		public H1(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null)
		{
			this.sb = sb;
			var result = "<h1";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</h1>");
		}

	}
	public sealed class H2 : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Same construction as H1 for the level-2 heading, including the dataBind-then-style
		/// parameter order.
		/// </summary>
		public H2(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null)
		{
			this.sb = sb;
			var result = "<h2";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</h2>");
		}

	}
	public sealed class H3 : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Same construction as H1 for the level-3 heading.
		/// </summary>
		public H3(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null)
		{
			this.sb = sb;
			var result = "<h3";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</h3>");
		}

	}
	public sealed class H4 : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Same construction as H1 for the level-4 heading.
		/// </summary>
		public H4(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null)
		{
			this.sb = sb;
			var result = "<h4";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</h4>");
		}

	}
	public sealed class H5 : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Same construction as H1 for the level-5 heading.
		/// </summary>
		public H5(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null)
		{
			this.sb = sb;
			var result = "<h5";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</h5>");
		}

	}
	public sealed class H6 : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Same construction as H1 for the level-6 heading.
		/// </summary>
		public H6(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null)
		{
			this.sb = sb;
			var result = "<h6";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</h6>");
		}

	}
	/// <summary>
	/// Header-cell counterpart of Td, with the same attributes in the same order: id, class, style,
	/// rowspan, colspan, data-bind.
	/// </summary>
	public sealed class Th : IDisposable
	{
		private StringBuilder sb;
		public Th(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null, int? rowspan = null, int? colspan = null)
		{
			this.sb = sb;
			var result = "<th";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
			if (rowspan != null) {
				result += " rowspan=\"" + rowspan.Value + "\"";
			}
			if (colspan != null) {
				result += " colspan=\"" + colspan.Value + "\"";
			}
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</th>");
		}

	}
	/// <summary>
	/// Scope for a thead element with no attributes.
	/// </summary>
	public sealed class THead : IDisposable
	{
		private StringBuilder sb;
		public THead(StringBuilder sb = null)
		{
			this.sb = sb;
			var result = "<thead>";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</thead>");
		}

	}
	public sealed class Tr : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Besides the common attributes, accepts data entries written as key=value strings, each
		/// becoming a data- attribute placed after data-bind.
		/// </summary>
		public Tr(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null, string[] data = null)
		{
			this.sb = sb;
			var result = "<tr";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
            // A null array adds nothing. Null, empty or whitespace entries are skipped; each other
            // entry is split on '=', the first piece becomes the suffix after data- and the second
            // its value, empty when there is no '='. For example "id=42" gives data-id="42" and
            // "selected" gives data-selected="".
            if (data != null) {
                foreach (var d in data) {
					if(!string.IsNullOrWhiteSpace(d)) {
						var x = d.Split('=');
						var key = x[0];
						var value = x.Length > 1 ? x[1] : "";
						result += " data-" + key + "=\"" + value + "\"";
					}
                }
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</tr>");
		}

	}
	public sealed class Ul : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Scope for an unordered list; parameters take dataBind before style, while output writes
		/// style first.
		/// </summary>
		public Ul(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null)
		{
			this.sb = sb;
			var result = "<ul";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</ul>");
		}

	}
	/// <summary>
	/// Top-level document scope; it takes no attributes, and the tag it opens carries two fixed
	/// attributes.
	/// </summary>
	public sealed class Html : IDisposable
	{
		private StringBuilder sb;
		public Html(StringBuilder sb = null)
		{
			this.sb = sb;
			// The doctype goes before the html element and has no closing counterpart, so Dispose
			// closes only the html tag.
			sb.Append("<!DOCTYPE html>");
			sb.Append("<html moznomarginboxes mozdisallowselectionprint>");
		}
		
		public void Dispose()
		{
			sb.Append("</html>");
		}

	}
	public sealed class Label : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Adds for and title to the common attributes; output order is id, class, style, for,
		/// data-bind, title.
		/// </summary>
		public Label(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null, string @for = null, string title = null)
		{
			this.sb = sb;
			var result = "<label";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
			if (@for != null) {
				result += " for=\"" + @for + "\"";
			}
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
            if (title != null) {
                result += " title=\"" + title + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</label>");
		}

	}
	public sealed class Li : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Scope for a list item, with the same attribute handling as Ul.
		/// </summary>
		public Li(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null)
		{
			this.sb = sb;
			var result = "<li";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</li>");
		}

	}
	public sealed class Ol : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Scope for an ordered list, with the same attribute handling as Ul.
		/// </summary>
		public Ol(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null)
		{
			this.sb = sb;
			var result = "<ol";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</ol>");
		}

	}
	public sealed class OptGroup : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Adds a label attribute and data pairs; output order is id, class, style, label,
		/// data-bind, then the data attributes.
		/// </summary>
		public OptGroup(StringBuilder sb = null, string id = null, string @class = null, string style = null, string label = null, string dataBind = null, Tuple<string, string>[] data = null)
		{
			this.sb = sb;
			var result = "<optgroup";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
			if (label != null) {
				result += " label=\"" + label + "\"";
			}
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
            // Data comes as pairs rather than key=value strings: Item1 is the suffix after data-
            // and Item2 the value, with no splitting and no skipping of blank entries; for example
            // ("group", "7") gives data-group="7".
            if (data != null) {
                foreach (var d in data) {
                    result += " data-" + d.Item1 + "=\"" + d.Item2 + "\"";
                }
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</optgroup>");
		}

	}
	public sealed class P : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Paragraph scope; here title is written before data-bind, although it is the last
		/// parameter.
		/// </summary>
		public P(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null, string title = null)
		{
			this.sb = sb;
			var result = "<p";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (title != null) {
                result += " title=\"" + title + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</p>");
		}

	}
	public sealed class Script : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// The opening tag always carries type="text/javascript", and no attributes can be set.
		/// </summary>
		public Script(StringBuilder sb = null)
		{
			this.sb = sb;
			var result = "<script type=\"text/javascript\">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</script>");
		}

	}
	public sealed class Span : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Span accepts title and data pairs; the pairs are written after data-bind, as in
		/// OptGroup.
		/// </summary>
		public Span(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null, string title = null, Tuple<string, string>[] data = null)
		{
			this.sb = sb;
			var result = "<span";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (title != null) {
                result += " title=\"" + title + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
            if (data != null) {
                foreach (var d in data) {
                    result += " data-" + d.Item1 + "=\"" + d.Item2 + "\"";
                }
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</span>");
		}

	}
	public sealed class Style : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Scope for a style element with no attributes.
		/// </summary>
		public Style(StringBuilder sb = null)
		{
			this.sb = sb;
			var result = "<style>";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</style>");
		}

	}
	public sealed class Body : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Body scope; style is the only attribute that can be set.
		/// </summary>
		public Body(StringBuilder sb = null, string style = null)
		{
			this.sb = sb;
			var result = "<body";
			if (style != null) {
                result += " style=\"" + style + "\"";
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</body>");
		}

	}
	public sealed class Comment : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Wraps whatever is appended inside in comment delimiters instead of an element, so any
		/// scopes written within it end up inside the comment.
		/// </summary>
		public Comment(StringBuilder sb = null)
		{
			this.sb = sb;
			var result = "<!--";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("-->");
		}

	}
	public sealed class Div : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Div takes data as key=value strings and handles them as Tr does, writing them after
		/// data-bind.
		/// </summary>
		public Div(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null, string[] data = null)
		{
			this.sb = sb;
			var result = "<div";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
            // Same rules as in Tr: blank entries are skipped, and "k=v" becomes data-k="v" while
            // "k" becomes data-k="".
            if (data != null) {
                foreach (var d in data) {
					if(!string.IsNullOrWhiteSpace(d)) {
						var x = d.Split('=');
						var key = x[0];
						var value = x.Length > 1 ? x[1] : "";
						result += " data-" + key + "=\"" + value + "\"";
					}
                }
            }
			result += ">";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</div>");
		}

	}
	public sealed class Fieldset : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// The legend argument is not an attribute; it adds a child element to the output.
		/// </summary>
		public Fieldset(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null, string legend = null)
		{
			this.sb = sb;
			var result = "<fieldset";
			if (id != null) {
                result += " id=\"" + id + "\"";
            }
            if (@class != null) {
                result += " class=\"" + @class + "\"";
            }
            if (style != null) {
                result += " style=\"" + style + "\"";
            }
            if (dataBind != null) {
                result += " data-bind=\"" + dataBind + "\"";
            }
			result += ">";
			// The legend is written as a complete element right after the closing angle bracket of
			// the opening tag, so it comes before any content appended inside the scope; for
			// example legend "Address" gives <fieldset><legend>Address</legend>.
			if (legend != null) {
				result += "<legend>" + legend + "</legend>";
			}
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</fieldset>");
		}

	}
	public sealed class Head : IDisposable
	{
		private StringBuilder sb;
		/// <summary>
		/// Scope for a head element with no attributes; it is meant to open inside an Html scope
		/// before Body.
		/// </summary>
		public Head(StringBuilder sb = null)
		{
			this.sb = sb;
			var result = "<head>";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</head>");
		}

	}
}
