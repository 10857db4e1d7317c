/*
 * Checks RelayCommand's action, its predicate and its guard against a null action, and that
 * ObservableTextList hands each added item to each listener once, even to a listener that
 * subscribed twice.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class CommandAndListTests
{
    [Fact]
    public void RelayCommandRunsItsActionAndAsksItsPredicate()
    {
        object ran = null;
        RelayCommand command = new RelayCommand(p => ran = p, p => (string)p == "yes");

        command.Execute("go");

        Assert.Equal("go", ran);
        Assert.True(command.CanExecute("yes"));
        Assert.False(command.CanExecute("no"));
        // With no predicate given, CanExecute answers true for any argument, null included.
        Assert.True(new RelayCommand(p => { }).CanExecute(null));
    }

    [Fact]
    public void RelayCommandRefusesANullAction()
    {
        Assert.Throws<ArgumentNullException>(() => new RelayCommand(null));
    }

    [Fact]
    public void ObservableTextListHandsAnAddedItemToEachListenerOnce()
    {
        ObservableTextList list = new ObservableTextList();
        RecordingListener first = new RecordingListener();
        RecordingListener second = new RecordingListener();
        list.Subscribe(first);
        // first subscribes a second time; its Seen still holding one item shows the duplicate was
        // not counted.
        list.Subscribe(first);
        list.Subscribe(second);

        list.AddItem("A1");

        Assert.Equal(new object[] { "A1" }, first.Seen);
        Assert.Equal(new object[] { "A1" }, second.Seen);
        Assert.Contains("A1", list);
    }

    /// <summary>
    /// Records every update it is notified of, in order, so the asserts can count the deliveries.
    /// </summary>
    private sealed class RecordingListener : IEventListener
    {
        public readonly List<object> Seen = new List<object>();

        public void Notify(object update)
        {
            Seen.Add(update);
        }
    }
}
