/*
 * String list that passes each item added through AddItem to every subscribed listener in
 * subscription order. A listener already subscribed is not added twice, and the inherited Add and
 * removal methods notify nobody.
 */
using System.Collections.Generic;

/// <summary>
/// 항목이 추가되면 구독자에게 알리는 리스트.
/// </summary>
internal sealed class ObservableTextList : List<string>, IEventSource
{
	private List<IEventListener> listeners;
	public ObservableTextList()
	{
		this.listeners = new List<IEventListener>();
	}

	public void AddItem(string item)
	{
		base.Add(item);
		foreach (IEventListener listener in this.listeners)
			listener.Notify(item);
	}

	public void Subscribe(IEventListener listener)
	{
		if(!this.listeners.Contains(listener))
			this.listeners.Add(listener);
	}
}
