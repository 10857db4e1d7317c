using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Velrorix.Mapping.Model
{
	[Serializable]
	public class LinkRepository : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		private string targetWorkbook;

		private readonly List<Link> links = new List<Link>();

		/// <summary>
		/// Add a link to this repository.
		/// </summary>
		public void AddLink(Link newLink)
		{
			// Null and duplicate links are both accepted.
			links.Add(newLink);
			OnPropertyChanged(nameof(Links));
		}

		/// <summary>
		/// Returns the live list, so adding through it raises no PropertyChanged.
		/// </summary>
		public List<Link> Links
		{
			get { return links; }
		}

		/// <summary>
		/// Name of the workbook containing the target
		/// </summary>
		public string TargetWorkbook
		{
			get { return targetWorkbook; }
			// Setting the workbook name raises no change notification.
			set { targetWorkbook = value; }
		}

		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged !=null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
