// Stands in for the GeneXus runtime: text and number functions, text files, the event log and
// structured data types read from XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		public static string RTrim( string text ) { return (text ?? "").TrimEnd(' '); }

		public static string Trim( string text ) { return (text ?? "").Trim(' '); }

		// Right-aligned to length, with the given decimals.
		public static string Str( decimal value, int length, int decimals )
		{
			return value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);
		}

		// Compares without trailing blanks: below, equal to or above 0.
		public static int StrCmp( string a, string b ) { return String.CompareOrdinal(RTrim(a), RTrim(b)); }

		public static string StringReplace( string text, string from, string to ) { return (text ?? "").Replace(from, to); }

		public static int Len( string text ) { return (text ?? "").Length; }

		// From 1-based start, length characters; -1 takes the rest.
		public static string Substring( string text, int start, int length )
		{
			text = text ?? "";
			if ( start < 1 || start > text.Length ) return "";
			return length < 0 ? text.Substring(start - 1) : text.Substring(start - 1, Math.Min(length, text.Length - start + 1));
		}

		public static string Concat( string a, string b, string separator ) { return a + separator + b; }

		public static string PadR( string text, int length, string fill ) { return (text ?? "").PadRight(length, fill[0]); }
	}

	public static class NumberUtil
	{
		static Random random = new Random();

		// In [0, 1).
		public static decimal Random( ) { lock ( random ) return (decimal)random.NextDouble(); }

		// 0 when the text is not a number.
		public static decimal Val( string text, string decimalPoint )
		{
			decimal value;
			return Decimal.TryParse((text ?? "").Trim().Replace(decimalPoint, "."), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
	}

	public static class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e ) { Console.Error.WriteLine(source + ": " + e); }
	}

	// A text file under a base folder. An I/O error sets ErrCode and ErrDescription instead of throwing.
	public class GxFile
	{
		string baseDirectory;
		StreamWriter writer;

		public GxFile( string baseDirectory )
		{
			this.baseDirectory = baseDirectory;
			Source = "";
			ErrDescription = "";
		}

		public string Source { get; set; }
		public int ErrCode { get; private set; }
		public string ErrDescription { get; private set; }

		public string GetAbsoluteName( ) { return Path.GetFullPath(Path.Combine(baseDirectory, Source)); }

		public void Create( ) { Run(() => File.Create(GetAbsoluteName()).Dispose()); }

		public void OpenWrite( string encoding )
		{
			Run(() => writer = new StreamWriter(GetAbsoluteName(), false, encoding == "" ? new UTF8Encoding(false) : Encoding.GetEncoding(encoding)));
		}

		public void WriteLine( string line ) { Run(() => writer.WriteLine(line)); }

		public void Close( )
		{
			Run(() => writer?.Dispose());
			writer = null;
		}

		void Run( Action action )
		{
			try
			{
				action();
				ErrCode = 0;
				ErrDescription = "";
			}
			catch ( Exception e ) when ( e is IOException || e is UnauthorizedAccessException || e is ArgumentException )
			{
				ErrCode = 1;
				ErrDescription = e.Message;
			}
		}
	}

	// A structured data type: its gxTpr_ properties are the XML elements of the same names.
	public class GxUserType
	{
		public bool FromXml( string xml, object messages, string name, string ns )
		{
			try
			{
				Load(XElement.Parse(xml));
				return true;
			}
			catch ( Exception e ) when ( e is XmlException || e is FormatException || e is OverflowException )
			{
				return false;
			}
		}

		internal void Load( XElement element )
		{
			foreach ( XElement child in element.Elements() )
			{
				PropertyInfo property = GetType().GetProperty("gxTpr_" + child.Name.LocalName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				if ( property == null ) continue;
				if ( property.GetValue(this) is IGxXmlCollection collection ) collection.AddFromXml(child.Elements());
				else property.SetValue(this, Convert.ChangeType(child.Value, property.PropertyType, CultureInfo.InvariantCulture));
			}
		}

		public string ToXml( )
		{
			IEnumerable<PropertyInfo> properties = GetType().GetProperties().Where(p => p.Name.StartsWith("gxTpr_"));
			return new XElement(GetType().Name.Substring(3), properties.Select(p => new XElement(p.Name.Substring(6), p.GetValue(this)))).ToString();
		}
	}

	interface IGxXmlCollection
	{
		void AddFromXml( IEnumerable<XElement> items );
	}

	public class GXBaseCollection<T> : IGxXmlCollection where T : GxUserType, new()
	{
		List<T> items = new List<T>();

		public int Count { get { return items.Count; } }

		// 1-based.
		public T Item( int index ) { return items[index - 1]; }

		public void Add( T item ) { items.Add(item); }

		// Stable, ascending by the named field.
		public void Sort( string field )
		{
			PropertyInfo property = typeof(T).GetProperty("gxTpr_" + field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			items = items.OrderBy(item => (IComparable)property.GetValue(item)).ToList();
		}

		void IGxXmlCollection.AddFromXml( IEnumerable<XElement> elements )
		{
			foreach ( XElement element in elements )
			{
				T item = new T();
				item.Load(element);
				items.Add(item);
			}
		}
	}
}
