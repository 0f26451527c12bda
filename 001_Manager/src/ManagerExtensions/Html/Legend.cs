/*
 * Appends an opening legend tag to the given builder when constructed, and the closing tag on
 * Dispose.
 */
using System;
using System.Text;

namespace ManagerExtensions.Html
{
	public sealed class Legend : IDisposable
	{
		private StringBuilder sb;
		internal Legend(StringBuilder sb = null)
		{
			this.sb = sb;
			var result = "<legend>";
			sb.Append(result);
		}
		
		public void Dispose()
		{
			sb.Append("</legend>");
		}

	}
	
}
