using Microsoft.Office.Core;
using System.Runtime.InteropServices;

internal sealed partial class ExcelWorkbookHost
{
	#region Visual Object

	/// <summary>
	/// The command bar that holds the select-source and select-target buttons.
	/// </summary>
	private CommandBar mapCommandBar;

	/// <summary>
	/// Click is raised through the button's COM event source, so handlers are hooked through this.
	/// </summary>
	private static readonly ComAwareEventInfo ClickEvent = new ComAwareEventInfo(typeof(CommandBarButton), "Click");

	#endregion

	#region Map Control Button

	/// <summary>
	/// Puts a temporary command bar with both buttons into Excel. Select source is live at once;
	/// select target stays disabled until a source range is set.
	/// </summary>
	private void AddMapControlButton()
	{
		this.mapCommandBar = this.commandbars.Add("Velrorix Map", MsoBarPosition.msoBarTop, false, true);

		this.oBtnSelectSourceCell = (CommandBarButton)this.mapCommandBar.Controls.Add(MsoControlType.msoControlButton, Temporary: true);
		this.oBtnSelectSourceCell.Caption = "Select Source";
		ClickEvent.AddEventHandler(this.oBtnSelectSourceCell, new CommandBarButtonClickHandler(this.OnSelectSource));

		this.oBtnSelectTargetCell = (CommandBarButton)this.mapCommandBar.Controls.Add(MsoControlType.msoControlButton, Temporary: true);
		this.oBtnSelectTargetCell.Caption = "Select Target";
		this.oBtnSelectTargetCell.Enabled = false;

		this.mapCommandBar.Visible = true;
	}

	/// <summary>
	/// Takes the command bar, and both buttons with it, out of Excel.
	/// </summary>
	private void RemoveMapControlButton()
	{
		this.mapCommandBar.Delete();
		this.mapCommandBar = null;
	}

	/// <summary>
	/// Unhooks first, so a source range set again does not hook OnSelectTarget a second time.
	/// </summary>
	private void SubscribeTargetCellSelectButton()
	{
		this.UnSubscribeTargetCellSelectButton();
		ClickEvent.AddEventHandler(this.oBtnSelectTargetCell, new CommandBarButtonClickHandler(this.OnSelectTarget));
		this.oBtnSelectTargetCell.Enabled = true;
	}

	private void UnSubscribeTargetCellSelectButton()
	{
		ClickEvent.RemoveEventHandler(this.oBtnSelectTargetCell, new CommandBarButtonClickHandler(this.OnSelectTarget));
		this.oBtnSelectTargetCell.Enabled = false;
	}

	#endregion
}
