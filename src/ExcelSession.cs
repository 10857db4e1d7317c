/*
 * Wraps an Excel application passed in by the caller, together with a list of selected text items.
 * OnClickAction runs OnPrepare, which does nothing, and then CloseExcel, which closes the source
 * workbook, clears the static command bar references and quits Excel. The selection list is read
 * and changed through ClearSelection, RemoveSelection, IsSelectionEmpty and GetSelection.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using Velrorix;

internal sealed class ExcelSession
{
	#region Visual Object
	private Application m_objExcel;
	private Workbook m_objSourceWB;
	private Workbook m_objTargetWB;
	/// <summary>
	/// These command bar fields are static, so every ExcelSession shares them, and any instance's
	/// CloseExcel clears them for all.
	/// </summary>
	private static CommandBarButton m_btnMapping;
	private static CommandBarButton m_btnRemappingMap;
	private static CommandBarButton m_btnCompleteMap;
	private static CommandBars m_commandbars;
	
	private static object s_objMissing = System.Type.Missing;
	#endregion

	#region Field
	/// <summary>
	/// Clear and Remove are inherited from List&lt;string&gt; and notify no listener; only
	/// ObservableTextList.AddItem does.
	/// </summary>
	private ObservableTextList linkList = new ObservableTextList();
	#endregion

	public ExcelSession() { }

	#region Constructor
	public ExcelSession(Application SrcObjExcel)
	{
		this.m_objExcel = SrcObjExcel;
	}
	#endregion

	private void OpenFile(string sourceFile, string targetFile)
	{
		// The third argument opens each workbook read-only, and the target is opened before the
		// source.
		this.m_objTargetWB = m_objExcel.Workbooks.Open(targetFile, Missing.Value, true, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
		this.m_objSourceWB = m_objExcel.Workbooks.Open(sourceFile, Missing.Value, true, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
	}

	#region Event Handler

	/// <summary>
	/// 매핑기능 실행 버튼 이벤트 핸들러.
	/// </summary>
	public void OnClickAction(CommandBarButton Ctrl, ref bool CancelDefault)
	{
		OnPrepare( Ctrl , ref CancelDefault );
		// Preparation must run before the close, because the close quits Excel and drops the
		// application reference.
		OnCloseAction( Ctrl , ref CancelDefault );
	}

	/// <summary>
	/// 매핑 완료를 위한 이벤트 핸들러.
	/// </summary>
	public void OnCloseAction(CommandBarButton Ctrl, ref bool CancelDefault)
	{
		CloseExcel();
	}

	/// <summary>
	/// 매핑 전의 엔진에서 필요한 정보를 선처리.
	/// </summary>
	public void OnPrepare(CommandBarButton Ctrl, ref bool CancelDefault)
	{
	}
	#endregion

	#region Public Method

	public bool HasPendingChanges()
	{
		return false;
	}

	/// <summary>
	/// 등록된 매핑을 모두 삭제.
	/// </summary>
	public void ClearSelection()
	{
		this.linkList.Clear();
	}

	public void RemoveSelection(string item)
	{
		this.linkList.Remove(item);
	}

	/// <summary>
	/// 열린 통합문서를 닫고 Excel을 종료.
	/// </summary>
	public void CloseExcel()
	{
		// Quitting Excel depends on a source workbook having been opened. A second call finds
		// m_objSourceWB null and does nothing, so it never reaches the already-null m_objExcel.
		if (m_objSourceWB != null)
		{
			m_objSourceWB.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
			m_objSourceWB = null;
			m_btnMapping = null;
			m_btnCompleteMap = null;
			m_btnRemappingMap = null;
			m_commandbars = null;
			m_objExcel.Quit();
			m_objExcel = null;
			App.Log.Info("매핑을 종료합니다.");
		}
	}

	/// <summary>
	/// 등록된 매핑이 없는지 확인.
	/// </summary>
	public bool IsSelectionEmpty()
	{
		if (this.linkList.Count == 0)
			return true;
		return false;
	}

	public ObservableTextList GetSelection()
	{
		return this.linkList;
	}
	#endregion
}
