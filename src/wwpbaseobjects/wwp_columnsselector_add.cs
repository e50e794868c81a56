/*
 * Builds one SdtWWPColumnsSelector_Column from the arguments and appends it to the collection of
 * the selector passed by ref. The change is made to that object in place.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs.wwpbaseobjects
{
	/// <summary>
	/// Appends a column to the selector, at the next order.
	/// </summary>
	public class wwp_columnsselector_add : GXProcedure
	{
		public wwp_columnsselector_add( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref SdtWWPColumnsSelector aP0_ColumnsSelector ,
		                     string aP1_ColumnName ,
		                     string aP2_ColumnFilter ,
		                     string aP3_DisplayName ,
		                     bool aP4_IsVisible ,
		                     string aP5_Category )
		{
			this.AV8ColumnsSelector = aP0_ColumnsSelector;
			this.AV9ColumnName = aP1_ColumnName;
			this.AV10ColumnFilter = aP2_ColumnFilter;
			this.AV11DisplayName = aP3_DisplayName;
			this.AV12IsVisible = aP4_IsVisible;
			this.AV13Category = aP5_Category;
			executePrivate();
			aP0_ColumnsSelector=this.AV8ColumnsSelector;
		}

		void executePrivate( )
		{
			// A new column is made on every call, and existing names are not looked up. Adding the
			// same name twice therefore gives two entries.
			AV14Column = new SdtWWPColumnsSelector_Column(context);
			AV14Column.gxTpr_Columnname = AV9ColumnName;
			AV14Column.gxTpr_Columnfilter = AV10ColumnFilter;
			AV14Column.gxTpr_Displayname = AV11DisplayName;
			AV14Column.gxTpr_Isvisible = AV12IsVisible;
			AV14Column.gxTpr_Category = AV13Category;
			// The order comes from the count alone, not from the highest order already present.
			// Calls on an empty selector give 1, 2, 3 and so on, but if an earlier column's order
			// was changed, the new value may equal one already in use.
			AV14Column.gxTpr_Order = (short)(AV8ColumnsSelector.gxTpr_Columns.Count+1);
			AV8ColumnsSelector.gxTpr_Columns.Add(AV14Column);
			cleanup();
		}

		private string AV9ColumnName ;
		private string AV10ColumnFilter ;
		private string AV11DisplayName ;
		private bool AV12IsVisible ;
		private string AV13Category ;
		private SdtWWPColumnsSelector AV8ColumnsSelector ;
		private SdtWWPColumnsSelector_Column AV14Column ;
	}
}
