/*
 * Event arguments that carry one Link, set at construction and read through GetLink.
 */
using System;
using Velrorix.Mapping.Model;

public sealed class LinkEventArgs : EventArgs
{
	private Link link;

	public LinkEventArgs(Link link)
	{
		this.link = link;
	}

	public Link GetLink()
	{
		return link;
	}
}
