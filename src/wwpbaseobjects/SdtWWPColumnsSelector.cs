/*
 * Holds a grid's column list as plain data. SdtWWPColumnsSelector owns one collection of
 * SdtWWPColumnsSelector_Column items, and each item is a set of get/set properties over protected
 * fields. The procedures in this namespace work on these objects in place. wwp_columnsselector_add
 * appends a column with the next order. wwp_columnselector_updatecolumns matches columns by
 * Columnname and copies Isvisible and Order from a stored selection.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects
{
	/// <summary>
	/// The columns of a grid, each with its title, its visibility and its place.
	/// </summary>
	public class SdtWWPColumnsSelector : GxUserType
	{
		public SdtWWPColumnsSelector( )
		{
			// The collection is made here and gxTpr_Columns has no setter, so callers cannot
			// replace it. A new selector starts with an empty list, and columns are added to this
			// one instance.
			gxTv_SdtWWPColumnsSelector_Columns = new GXBaseCollection<SdtWWPColumnsSelector_Column>();
		}

		/// <summary>
		/// Ignores the context and runs the parameterless constructor, so both forms give the same
		/// empty selector.
		/// </summary>
		public SdtWWPColumnsSelector( IGxContext context ) : this( )
		{
		}

		public GXBaseCollection<SdtWWPColumnsSelector_Column> gxTpr_Columns
		{
			get { return gxTv_SdtWWPColumnsSelector_Columns; }
		}

		protected GXBaseCollection<SdtWWPColumnsSelector_Column> gxTv_SdtWWPColumnsSelector_Columns ;
	}

	public class SdtWWPColumnsSelector_Column : GxUserType
	{
		public SdtWWPColumnsSelector_Column( )
		{
			// Strings start as "" rather than null, so a fresh column already reads as empty text.
			// The name match in wwp_columnselector_updatecolumns then has a value to compare even
			// before a name is set.
			gxTv_SdtWWPColumnsSelector_Column_Columnname = "";
			gxTv_SdtWWPColumnsSelector_Column_Columnfilter = "";
			gxTv_SdtWWPColumnsSelector_Column_Displayname = "";
			gxTv_SdtWWPColumnsSelector_Column_Category = "";
		}

		public SdtWWPColumnsSelector_Column( IGxContext context ) : this( )
		{
		}

		public string gxTpr_Columnname
		{
			get { return gxTv_SdtWWPColumnsSelector_Column_Columnname; }
			set { gxTv_SdtWWPColumnsSelector_Column_Columnname = value; }
		}

		public string gxTpr_Columnfilter
		{
			get { return gxTv_SdtWWPColumnsSelector_Column_Columnfilter; }
			set { gxTv_SdtWWPColumnsSelector_Column_Columnfilter = value; }
		}

		public string gxTpr_Displayname
		{
			get { return gxTv_SdtWWPColumnsSelector_Column_Displayname; }
			set { gxTv_SdtWWPColumnsSelector_Column_Displayname = value; }
		}

		public bool gxTpr_Isvisible
		{
			get { return gxTv_SdtWWPColumnsSelector_Column_Isvisible; }
			set { gxTv_SdtWWPColumnsSelector_Column_Isvisible = value; }
		}

		public string gxTpr_Category
		{
			get { return gxTv_SdtWWPColumnsSelector_Column_Category; }
			set { gxTv_SdtWWPColumnsSelector_Column_Category = value; }
		}

		/// <summary>
		/// wwp_columnsselector_add sets this to the count before adding plus one. For example, the
		/// third column added to an empty selector gets 3.
		/// </summary>
		public short gxTpr_Order
		{
			get { return gxTv_SdtWWPColumnsSelector_Column_Order; }
			set { gxTv_SdtWWPColumnsSelector_Column_Order = value; }
		}

		protected string gxTv_SdtWWPColumnsSelector_Column_Columnname ;
		protected string gxTv_SdtWWPColumnsSelector_Column_Columnfilter ;
		protected string gxTv_SdtWWPColumnsSelector_Column_Displayname ;
		/// <summary>
		/// Isvisible stays false and Order stays 0 until set.
		/// </summary>
		protected bool gxTv_SdtWWPColumnsSelector_Column_Isvisible ;
		protected string gxTv_SdtWWPColumnsSelector_Column_Category ;
		protected short gxTv_SdtWWPColumnsSelector_Column_Order ;
	}
}
