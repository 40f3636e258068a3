/*
 * Drives the about dialog. Each time the view is about to appear, it fills its labels from the
 * static fields in Constants, choosing the edition text from strProdTypeG and the label color from
 * iBKModeG, and it hides the window's zoom button. Three link actions open addresses from
 * Constants through the system shell and log any failure. The OK action asks the controller stored
 * in Presentor to dismiss this one, so the presenting code must assign Presentor before OK is
 * clicked.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Foundation;
using AppKit;
using CoreGraphics;




namespace MacMBoxExport
{
	/// <summary>
	/// Registers the class with the Objective-C runtime under this name, so the storyboard or nib
	/// can create it through the IntPtr constructor.
	/// </summary>
	[Register ("AboutUsDlg")]
	public class AboutUsDlg : NSViewController
	{
		#region Declarations
		/// <summary>
		/// Backing field for Presentor. Nothing in this class assigns it.
		/// </summary>
		NSViewController _presentor;
		#endregion

		#region Methods
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}

		public NSViewController Presentor
		{
			get { return _presentor; }
			set { _presentor = value; }
		}

		#region Constructors

		// Called when created from unmanaged code
		public AboutUsDlg (IntPtr handle) : base (handle)
		{
		}
		#endregion
		#endregion

		/// <summary>
		/// This runs before every showing, so the labels pick up whatever the static Constants
		/// fields hold at that moment.
		/// </summary>
		public override void ViewWillAppear()
		{
			base.ViewWillAppear();
			try
			{
				ProdNameLabelText.StringValue = Constants.PRODUCTNAMEFORIMAGE1;
				// A value of exactly 2 means dark mode. The product-name label switches to white
				// and keeps its default color otherwise.
				if (Constants.iBKModeG == 2)
				{
					ProdNameLabelText.TextColor = NSColor.White;
				}
				View.Window.StandardWindowButton(NSWindowButton.ZoomButton).Hidden = true;
				// The demo name is the default. A code of "2" gives the standard name and "3"
				// gives the pro name, while "1" or any unknown code such as "4" keeps the demo
				// name.
				string strVersion = Constants.PRODUCTNAMEDEMO;
				if (Constants.strProdTypeG == "1")
				{
					strVersion = Constants.PRODUCTNAMEDEMO;
				}
				if (Constants.strProdTypeG == "2")
				{
					strVersion = Constants.STANDARD_PRODUCTNAME;
				}
				if (Constants.strProdTypeG == "3")
				{
					strVersion = Constants.PRO_PRODUCTNAME;
				}
				Text1.StringValue = strVersion;
				Text2.StringValue = Constants.ABOUTUS_COPYRIGHT;
			}
			catch(Exception ex)
			{
				
			}
		}

		public override void ViewWillDisappear()
		{
			base.ViewWillDisappear();
		}

		#region "Text Fields SetGet"

		/// <summary>
		/// ProdNameLabelText
		/// </summary>
		[Outlet]
		AppKit.NSTextField ProdNameLabelText { get; set; }
		[Outlet]
		AppKit.NSTextField Text1 { get; set; }
		[Outlet]
		AppKit.NSTextField Text2 { get; set; }
		[Outlet]
		AppKit.NSTextField Text3 { get; set; }
		#endregion
		/// <summary>
		/// ABOUTBOXURL1
		/// EventHandler For About Box URL
		/// URL1 - WebSite
		/// </summary>
		[Action("AboutBoxURL1:")]
		void AboutBoxURL1(NSObject sender)
		{
			try
			{
				// UseShellExecute set to true makes the system open the address with its default
				// handler instead of trying to run it as a program.
				Process.Start(new ProcessStartInfo(Constants.WEBSITE) { UseShellExecute = true });
			}
			catch (Exception ex)
			{
				// Formatting the exception with {0} uses its ToString, so the log gets the type,
				// message and stack trace.
				string exp = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + exp + " in AUD.001 func");
			}
		}

		/// <summary>
		/// ABOUTBOXURL2
		/// EventHandler For About Box URL
		/// URL2 - Support URL
		/// </summary>
		[Action("AboutBoxURL2:")]
		void AboutBoxURL2(NSObject sender)
		{
			try
			{
				Process.Start(new ProcessStartInfo(Constants.SUPPORTURL) { UseShellExecute = true });
			}
			catch (Exception ex)
			{
				string exp = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + exp + " in AUD.001 func");
			}
		}

		/// <summary>
		/// ABOUTBOXURL3
		/// EventHandler For About Box URL
		/// URL3 - Buy URL
		/// </summary>
		[Action("AboutBoxURL3:")]
		void AboutBoxURL3(NSObject sender)
		{
			try
			{
				Process.Start(new ProcessStartInfo(Constants.BUYURL) { UseShellExecute = true });
			}
			catch (Exception ex)
			{
				string exp = string.Format("{0} exception caught", ex);
				Log.WriteErrorLog(" " + exp + " in AUD.001 func");
			}
		}

		[Action("OkButtonClick:")]
		void OkButtonClick(NSObject sender)
		{
			// Presentor must already hold the controller that presented this dialog. That
			// controller performs the dismissal.
			Presentor.DismissViewController(this);
		}

		/// <summary>
		/// Disposes each outlet's native wrapper and then sets the property to null, so a second
		/// call skips outlets that are already released.
		/// </summary>
		void ReleaseDesignerOutlets()
		{
			if (ProdNameLabelText != null)
			{
				ProdNameLabelText.Dispose();
				ProdNameLabelText = null;
			}
			if (Text1 != null)
			{
				Text1.Dispose();
				Text1 = null;
			}
			if (Text2 != null)
			{
				Text2.Dispose();
				Text2 = null;
			}
			if (Text3 != null)
			{
				Text3.Dispose();
				Text3 = null;
			}
		}
	}
}
