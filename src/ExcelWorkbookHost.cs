/*
 * Starts a separate Excel instance, opens the model's target and source workbooks read-only, tiles
 * their windows vertically and makes Excel visible. OnSelectSource and OnSelectTarget copy Excel's
 * current Range selection into the shared RangeSelection. Setting SourceRange raises a change that
 * the constructor's handler answers with SubscribeTargetCellSelectButton when a source range
 * exists, and UnSubscribeTargetCellSelectButton otherwise. Cleanup closes both workbooks without
 * saving, then calls RemoveMapControlButton and UnSubscribeTargetCellSelectButton.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using System;
using System.Reflection;
using System.Windows;
using Velrorix;

internal sealed partial class ExcelWorkbookHost
{
	#region Visual Object

	private Microsoft.Office.Interop.Excel.Application msExcel;
	private Workbook srcWorkbook;
	private Workbook tarWorkbook;
	private CommandBars commandbars;
	private CommandBarButton oBtnSelectSourceCell;
	private CommandBarButton oBtnSelectTargetCell;

	#endregion

	private readonly RangeSelection mapModel;

	public ExcelWorkbookHost(RangeSelection model)
	{
		this.mapModel = model;

		// Only the SourceRange name is acted on. The TargetRange setter in RangeSelection raises
		// no change event, so target picks never reach this handler.
		this.mapModel.PropertyChanged += ( ( sender , e ) => 
		{
			if (e.PropertyName == "SourceRange")
			{
				if (this.mapModel.HasSourceRange())
				{
					this.SubscribeTargetCellSelectButton();
				}
				else
				{
					this.UnSubscribeTargetCellSelectButton();
				}
			}
			return;
		});

		msExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(ResourceStrings.GetString(1610983441))));
		commandbars = msExcel.CommandBars;

		this.AddMapControlButton();

		// Either file missing, or failing to open, leaves Excel created but hidden and with no books open.
		if (model.GetSourceFile() != null && model.TargetFile != null)
		{
			this.OpenFile(model.GetSourceFile(), model.TargetFile);
			// OpenFile catches its own exceptions and shows a message box, so a failed open
			// appears here only as a null workbook. Cleanup then closes whichever book did open.
			if (this.srcWorkbook == null || this.tarWorkbook == null)
			{
				this.Cleanup();
				return;
			}
			msExcel.Windows.Arrange(ArrangeStyle.xlArrangeStyleVertical);
			msExcel.Visible = true;

			App.Log.Info(ResourceStrings.GetString(1610983674));
			App.Log.Debug(ResourceStrings.GetString(1610983644) + model.GetSourceFile() + ResourceStrings.GetString(1610983607) + model.TargetFile);
		}
	}

	#region Excel Main Handler

	#region Control Handler

	public void OnSelectSource(CommandBarButton button, ref bool cancel)
	{
		// The 'as' cast yields null when the selection is not a cell range, for example a selected
		// shape. That case is logged instead of assigned.
		Range selection = msExcel.Selection as Range;
		try
		{
			if (selection != null)
			{
				this.mapModel.SourceRange = selection;
			}
			else
			{
				App.Log.Error(ResourceStrings.GetString(1610983611));
			}
		}
		catch (Exception e)
		{
			App.Log.Error(ResourceStrings.GetString(1610983751) + e.Message);
		}
		finally
		{
			selection = null;
		}
	}

	public void OnSelectTarget(CommandBarButton button, ref bool cancel)
	{
		Range selection = msExcel.Selection as Range;
		try
		{
			if (selection != null)
			{
				// The setter compares this range with the stored SourceRange and, when a view
				// model is attached, adds a Link or shows a failure box. Any exception from it,
				// such as when no source range is stored, is caught below and only logged.
				this.mapModel.TargetRange = selection;
			}
			else
			{
				App.Log.Error(ResourceStrings.GetString(1610983697));
			}
		}
		catch (Exception e)
		{
			App.Log.Error(ResourceStrings.GetString(1610983890) + e.Message);
		}
		finally
		{
			selection = null;
		}
	}

	#endregion

	public void Cleanup()
	{
		try
		{
			// All steps share one try, so an exception while closing the books skips button
			// removal and unsubscription; it is logged, not rethrown.
			this.CloseOpenedBooks();
			this.RemoveMapControlButton();
			this.UnSubscribeTargetCellSelectButton();
		}
		catch (Exception e)
		{
			App.Log.Error(ResourceStrings.GetString(1610985064) + e.Message);
		}
	}

	#endregion


	#region Manipulating Methods


	#region Opening

	private void OpenFile(string sourceFile, string targetFile)
	{
		try
		{
			this.tarWorkbook = msExcel.Workbooks.Open(targetFile, Missing.Value, true, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
			this.srcWorkbook = msExcel.Workbooks.Open(sourceFile, Missing.Value, true, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
		}
		catch
		{
			MessageBox.Show(ResourceStrings.GetString(1610985009), ResourceStrings.GetString(1610985157));
		}
	}

	#endregion


	#region Closing

	private void CloseOpenedBooks()
	{
		// Passing false closes without saving changes. The null-conditional calls let this run
		// when either book failed to open.
		this.tarWorkbook?.Close(false, Type.Missing, Type.Missing);
		this.srcWorkbook?.Close(false, Type.Missing, Type.Missing);
		this.tarWorkbook = null;
		this.srcWorkbook = null;
	}
	#endregion

	#endregion
}
