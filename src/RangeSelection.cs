/*
 * Model for one mapping between a source file and a target file: it stores both file names and the
 * picked Excel ranges. It turns a target pick into a Link in the view model's repository. Setting
 * SourceRange raises PropertyChanged, while setting TargetRange raises nothing and instead
 * compares the two ranges' shapes.
 */
using System.ComponentModel;
using System.Windows;
using Microsoft.Office.Interop.Excel;
using Velrorix.Mapping.Model;
using Velrorix.Mapping.ViewModel;

internal sealed partial class RangeSelection : INotifyPropertyChanged
{
	#region Field
	private readonly string sourceFile;
	private readonly string targetFile;
	private Range sourceRange;
	private Range targetRange;
	private MapWindowViewModel mapWindowViewModel;
	#endregion

	public RangeSelection(MapWindowViewModel parent, string srcFile , string tarFile )
	{
		this.mapWindowViewModel = parent;
		this.sourceFile = srcFile;
		this.targetFile = tarFile;
	}


	#region INotifyPropertyChanged 멤버

	public event PropertyChangedEventHandler PropertyChanged;

	#endregion

	public string GetSourceFile(){ return sourceFile; }
	public string TargetFile { get { return targetFile; } }

	public Range SourceRange
	{
		get { return this.sourceRange; }
		set
		{
			this.sourceRange = value;
			this.RaisePropertyChanged("SourceRange");
		}
	}

	public Range TargetRange
	{
		get { return this.targetRange; }
		set
		{
			this.targetRange = value;
			this.TargetRangeChanged();
		}
	}

	public bool HasSourceRange()
	{
		return !(sourceRange == null);
	}
	private void TargetRangeChanged()
	{
		// With no view model attached, the target range is stored but no link is made.
		if (this.mapWindowViewModel != null)
		{
			Link link;
			string source = GetRangeAddress(sourceRange);
			string target = GetRangeAddress(targetRange);
			// Equal shapes give a plain link and transposed shapes a link built with true. For
			// example, a 2x3 source gives a plain link with a 2x3 target, a flagged link with a
			// 3x2 target, and the failure box with a 2x2 target.
			if (sourceRange.Rows.Count == targetRange.Rows.Count && sourceRange.Columns.Count == targetRange.Columns.Count)
			{
				link = new Link(source, target);
				this.mapWindowViewModel.Repository.AddLink(link);
			}
			else if (sourceRange.Rows.Count == targetRange.Columns.Count && sourceRange.Columns.Count == targetRange.Rows.Count)
			{
				link = new Link( source , target, true );
				this.mapWindowViewModel.Repository.AddLink(link);
			}
			else
			{
				MessageBox.Show(string.Format("{0} => {1}열 개수가 매핑이 불가능합니다.", source, target), "매핑실패");
			}
		}
	}

	private void RaisePropertyChanged(string propertyName)
	{
		if (this.PropertyChanged != null)
			this.PropertyChanged( this, new PropertyChangedEventArgs(propertyName));
	}
}
