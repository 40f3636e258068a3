/*
 * Builds the About dialog from its storyboard, presents it from a bare controller and prints each
 * subview's text, buttons in brackets. It then reports whether the zoom button is hidden, clicks
 * every button in turn and prints whether the dialog is still presented.
 */
using System;
using System.Linq;

using AppKit;
using MacMBoxExport;

namespace Example
{
	/// <summary>
	/// Does AppKit's part: loads the About scene, presents it, then clicks its buttons.
	/// </summary>
	class Program
	{
		static void Main()
		{
			var presentor = new NSViewController();
			var dlg = (AboutUsDlg)NSStoryboard.FromName("AboutUsDlg", null).InstantiateControllerWithIdentifier("AboutUsDlg");
			dlg.Presentor = presentor;
			// Presenting gives the view a new window and calls ViewWillAppear, so dlg.View.Window
			// is only set from here on.
			presentor.PresentViewControllerAsModalWindow(dlg);
			foreach (NSView view in dlg.View.Subviews)
			{
				// The storyboard loader makes only buttons and text fields, so every subview that
				// is not a button casts to NSTextField.
				Console.WriteLine(view is NSButton button ? "[" + button.Title + "]" : ((NSTextField)view).StringValue);
			}
			Console.WriteLine("Zoom button hidden: " + dlg.View.Window.StandardWindowButton(NSWindowButton.ZoomButton).Hidden);
			foreach (NSButton button in dlg.View.Subviews.OfType<NSButton>())
			{
				Console.WriteLine("Click " + button.Title);
				// Invokes the action method bound from the storyboard; a button without an action
				// does nothing.
				button.PerformClick(button);
			}
			Console.WriteLine("Dialog still presented: " + presentor.PresentedViewControllers.Contains(dlg));
		}
	}
}
