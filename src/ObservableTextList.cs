using System.Collections.Generic;

/// <summary>
/// 항목이 추가되면 구독자에게 알리는 리스트.
/// </summary>
internal sealed class ObservableTextList : List<string>, IEventSource
{
	private List<IEventListener> compareTargets;
	public ObservableTextList()
	{
		this.compareTargets = new List<IEventListener>();
	}

	/// <summary>
	/// Listeners are notified after the item is stored, so a listener sees it already in the list.
	/// </summary>
	public void AddItem(string item)
	{
		base.Add(item);
		foreach (IEventListener compareTarget in this.compareTargets)
			compareTarget.Notify(item);
	}

	/// <summary>
	/// Duplicate subscriptions are ignored; there is no way to unsubscribe.
	/// </summary>
	public void Subscribe(IEventListener listener)
	{
		if(!this.compareTargets.Contains(listener))
			this.compareTargets.Add(listener);
	}
}
