/*
 * Plain holder of element details: the constructor copies its five arguments into public mutable
 * fields and keeps the caller's items list by reference.
 */
using System.Collections.Generic;

/// <summary>
/// 엘리먼트 정보를 담은 클래스.
/// </summary>
internal sealed class ImportSpec
{
	public ImportSpec(List<string> items, string title, string key, string label, bool isEnabled)
    {
		this.Items = items;
		this.Label = label;
		this.Title = title;
		this.Key = key;
		this.IsEnabled = isEnabled;
    }
    
	public List<string> Items;
	public string Label;
	public string Title;
	public string Key;
	public bool IsEnabled;

}
