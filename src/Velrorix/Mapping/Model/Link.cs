namespace Velrorix.Mapping.Model
{
	/// <summary>
	/// A mapping from a source range to a target range of the same shape, or of the swapped shape
	/// when the target is transposed.
	/// </summary>
	public class Link
	{
		/// <summary>
		/// For reading a link back from a mapping file.
		/// </summary>
		public Link()
		{
		}

		public Link(string source, string target) : this(source, target, false)
		{
		}

		public Link(string source, string target, bool isTransposed)
		{
			Source = source;
			Target = target;
			IsTransposed = isTransposed;
		}

		/// <summary>
		/// Address of the source range, with its workbook and sheet.
		/// </summary>
		public string Source { get; set; }

		/// <summary>
		/// Address of the target range, with its workbook and sheet.
		/// </summary>
		public string Target { get; set; }

		/// <summary>
		/// True when the target's rows are the source's columns.
		/// </summary>
		public bool IsTransposed { get; set; }

		/// <summary>
		/// What the map window's list shows: source -> target, marked when transposed.
		/// </summary>
		public override string ToString()
		{
			return Source + " -> " + Target + (IsTransposed ? " (transposed)" : string.Empty);
		}
	}
}
