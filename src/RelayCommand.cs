/*
 * ICommand that forwards Execute to the given action and CanExecute to the optional predicate,
 * treating a missing predicate as always executable.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

public sealed class RelayCommand : ICommand
{
    private readonly Action<object> action;
    private readonly Predicate<object> predicate;

    public RelayCommand( Action<object> handler ) : this( handler , null ) { }

    public RelayCommand( Action<object> execute , Predicate<object> canExecute)
    {
        if ( execute == null )
        {
            throw new ArgumentNullException(ResourceStrings.GetString(1610984538));
        }
        this.action = execute;
        this.predicate = canExecute;
    }

    [DebuggerStepThrough]
    public bool CanExecute( object parameter )
    {
        return this.predicate == null ? true : this.predicate( parameter );
    }

    public event EventHandler CanExecuteChanged
    {
        // Subscribers are handed to CommandManager.RequerySuggested, so WPF prompts them to
        // re-query CanExecute on its own input and focus changes, and this object keeps no handler
        // list.
        add { CommandManager.RequerySuggested += value; }
        remove { CommandManager.RequerySuggested -= value; }
    }

    public void Execute( object parameter )
    {
        this.action( parameter );
    }
}
