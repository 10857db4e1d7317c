/*
 * Delegate for an Office command bar button's Click event; cancel is passed in and out by
 * reference, so a handler's change reaches the caller.
 */
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler")]
public delegate void CommandBarButtonClickHandler([In][MarshalAs(UnmanagedType.Interface)] CommandBarButton ctrl, [In][Out] ref bool cancel);
