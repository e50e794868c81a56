/*
 * Keeps a grid's saved state as a tree of plain data. SdtWWPGridState holds the sort as a numeric
 * index and a descending flag. It also holds two collections: one of named filter values, each
 * with a Value and a Valueto, and one of dynamic filters, each with a selected text, a numeric
 * operator and a value. The collections are made once in the constructor and have no setters, so
 * filters are added to and edited in place. Nothing here reads or checks the values, so the
 * meaning of each number is left to callers.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects
{
	/// <summary>
	/// A grid's saved state: its order, its column filters and its dynamic filters.
	/// </summary>
	public class SdtWWPGridState : GxUserType
	{
		public SdtWWPGridState( )
		{
			// Both collections start empty, so a new state has no filters of either kind, and its
			// sort fields are 0 and false.
			gxTv_SdtWWPGridState_Filtervalues = new GXBaseCollection<SdtWWPGridState_FilterValue>();
			gxTv_SdtWWPGridState_Dynamicfilters = new GXBaseCollection<SdtWWPGridState_DynamicFilter>();
		}

		public SdtWWPGridState( IGxContext context ) : this( )
		{
		}

		public short gxTpr_Orderedby
		{
			get { return gxTv_SdtWWPGridState_Orderedby; }
			set { gxTv_SdtWWPGridState_Orderedby = value; }
		}

		/// <summary>
		/// Paired with gxTpr_Orderedby. On a new state it is false.
		/// </summary>
		public bool gxTpr_Ordereddsc
		{
			get { return gxTv_SdtWWPGridState_Ordereddsc; }
			set { gxTv_SdtWWPGridState_Ordereddsc = value; }
		}

		/// <summary>
		/// Every read returns the same collection object, so an entry added through it stays in
		/// this state.
		/// </summary>
		public GXBaseCollection<SdtWWPGridState_FilterValue> gxTpr_Filtervalues
		{
			get { return gxTv_SdtWWPGridState_Filtervalues; }
		}

		public GXBaseCollection<SdtWWPGridState_DynamicFilter> gxTpr_Dynamicfilters
		{
			get { return gxTv_SdtWWPGridState_Dynamicfilters; }
		}

		protected short gxTv_SdtWWPGridState_Orderedby ;
		protected bool gxTv_SdtWWPGridState_Ordereddsc ;
		protected GXBaseCollection<SdtWWPGridState_FilterValue> gxTv_SdtWWPGridState_Filtervalues ;
		protected GXBaseCollection<SdtWWPGridState_DynamicFilter> gxTv_SdtWWPGridState_Dynamicfilters ;
	}

	public class SdtWWPGridState_FilterValue : GxUserType
	{
		public SdtWWPGridState_FilterValue( )
		{
			// All three strings start as "". A filter that sets only Name still reads Value and
			// Valueto as empty text, not null.
			gxTv_SdtWWPGridState_FilterValue_Name = "";
			gxTv_SdtWWPGridState_FilterValue_Value = "";
			gxTv_SdtWWPGridState_FilterValue_Valueto = "";
		}

		public SdtWWPGridState_FilterValue( IGxContext context ) : this( )
		{
		}

		public string gxTpr_Name
		{
			get { return gxTv_SdtWWPGridState_FilterValue_Name; }
			set { gxTv_SdtWWPGridState_FilterValue_Name = value; }
		}

		public string gxTpr_Value
		{
			get { return gxTv_SdtWWPGridState_FilterValue_Value; }
			set { gxTv_SdtWWPGridState_FilterValue_Value = value; }
		}

		public string gxTpr_Valueto
		{
			get { return gxTv_SdtWWPGridState_FilterValue_Valueto; }
			set { gxTv_SdtWWPGridState_FilterValue_Valueto = value; }
		}

		protected string gxTv_SdtWWPGridState_FilterValue_Name ;
		protected string gxTv_SdtWWPGridState_FilterValue_Value ;
		protected string gxTv_SdtWWPGridState_FilterValue_Valueto ;
	}

	public class SdtWWPGridState_DynamicFilter : GxUserType
	{
		public SdtWWPGridState_DynamicFilter( )
		{
			gxTv_SdtWWPGridState_DynamicFilter_Selected = "";
			gxTv_SdtWWPGridState_DynamicFilter_Value = "";
		}

		public SdtWWPGridState_DynamicFilter( IGxContext context ) : this( )
		{
		}

		public string gxTpr_Selected
		{
			get { return gxTv_SdtWWPGridState_DynamicFilter_Selected; }
			set { gxTv_SdtWWPGridState_DynamicFilter_Selected = value; }
		}

		/// <summary>
		/// A short that stays 0 until set. No code here gives meaning to its values.
		/// </summary>
		public short gxTpr_Operator
		{
			get { return gxTv_SdtWWPGridState_DynamicFilter_Operator; }
			set { gxTv_SdtWWPGridState_DynamicFilter_Operator = value; }
		}

		public string gxTpr_Value
		{
			get { return gxTv_SdtWWPGridState_DynamicFilter_Value; }
			set { gxTv_SdtWWPGridState_DynamicFilter_Value = value; }
		}

		protected string gxTv_SdtWWPGridState_DynamicFilter_Selected ;
		protected short gxTv_SdtWWPGridState_DynamicFilter_Operator ;
		protected string gxTv_SdtWWPGridState_DynamicFilter_Value ;
	}
}
