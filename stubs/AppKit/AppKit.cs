// Stand-in for the Xamarin.Mac bindings of macOS (Foundation, AppKit, CoreGraphics), which cannot
// run here. It holds only the members that the project and its example call, and does the host's
// part: it loads a storyboard scene, binds its outlets and actions, and presents controllers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

using Foundation;

namespace Foundation
{
	[AttributeUsage(AttributeTargets.Class)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
			Name = name;
		}
		public string Name { get; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class OutletAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class ActionAttribute : Attribute
	{
		public ActionAttribute(string selector)
		{
			Selector = selector;
		}
		public string Selector { get; }
	}

	public class NSObject : IDisposable
	{
		public NSObject()
		{
		}
		public NSObject(IntPtr handle)
		{
		}
		public virtual void Dispose()
		{
		}
	}

	public class NSBundle : NSObject
	{
	}
}

namespace CoreGraphics
{
	/// <summary>
	/// Nothing of CoreGraphics is called; this type only lets the namespace be imported.
	/// </summary>
	internal class CGNamespaceMarker
	{
	}
}

namespace AppKit
{
	public enum NSWindowButton
	{
		ZoomButton = 2
	}

	public class NSColor : NSObject
	{
		public static NSColor White { get; } = new NSColor();
	}

	public class NSView : NSObject
	{
		public NSWindow Window { get; internal set; }
		public NSView[] Subviews { get; internal set; } = new NSView[0];
	}

	public class NSTextField : NSView
	{
		public string StringValue { get; set; } = "";
		public NSColor TextColor { get; set; }
	}

	public class NSButton : NSView
	{
		internal NSObject Target;
		internal MethodInfo Action;
		public string Title { get; set; } = "";
		public bool Hidden { get; set; }

		/// <summary>
		/// Sends the button's action to its target, as a click does.
		/// </summary>
		public void PerformClick(NSObject sender)
		{
			Action?.Invoke(Target, new object[] { sender });
		}
	}

	public class NSWindow : NSObject
	{
		readonly Dictionary<NSWindowButton, NSButton> _buttons = new Dictionary<NSWindowButton, NSButton>();

		public NSButton StandardWindowButton(NSWindowButton button)
		{
			_buttons.TryAdd(button, new NSButton());
			return _buttons[button];
		}
	}

	public class NSViewController : NSObject
	{
		readonly List<NSViewController> _presented = new List<NSViewController>();

		public NSViewController()
		{
		}
		public NSViewController(IntPtr handle) : base(handle)
		{
		}
		public NSView View { get; set; }
		public NSViewController[] PresentedViewControllers => _presented.ToArray();

		public virtual void AwakeFromNib()
		{
		}
		public virtual void ViewWillAppear()
		{
		}
		public virtual void ViewWillDisappear()
		{
		}

		/// <summary>
		/// Puts the controller's view in a new window and shows it.
		/// </summary>
		public void PresentViewControllerAsModalWindow(NSViewController viewController)
		{
			_presented.Add(viewController);
			viewController.View.Window = new NSWindow();
			viewController.ViewWillAppear();
		}

		/// <summary>
		/// Closes the window of a controller that this one presented.
		/// </summary>
		public void DismissViewController(NSViewController viewController)
		{
			if (_presented.Remove(viewController))
			{
				viewController.ViewWillDisappear();
				viewController.View.Window = null;
			}
		}
	}

	/// <summary>
	/// Reads a storyboard file (Interface Builder XML) from the program's folder.
	/// </summary>
	public class NSStoryboard : NSObject
	{
		readonly XDocument _document;

		NSStoryboard(XDocument document)
		{
			_document = document;
		}

		public static NSStoryboard FromName(string name, NSBundle storyboardBundleOrNil)
		{
			return new NSStoryboard(XDocument.Load(Path.Combine(AppContext.BaseDirectory, name + ".storyboard")));
		}

		/// <summary>
		/// Creates the scene's controller class through its IntPtr constructor, builds its text fields
		/// and buttons, sets its outlets, points each button at its action and wakes it.
		/// </summary>
		public NSObject InstantiateControllerWithIdentifier(string identifier)
		{
			XElement scene = _document.Descendants("viewController").First(e => (string)e.Attribute("storyboardIdentifier") == identifier);
			Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
				.First(t => t.GetCustomAttribute<RegisterAttribute>()?.Name == (string)scene.Attribute("customClass"));
			var controller = (NSViewController)Activator.CreateInstance(type, IntPtr.Zero);
			var views = new Dictionary<string, NSView>();
			var subviews = new List<NSView>();
			foreach (XElement element in scene.Element("view").Element("subviews").Elements())
			{
				string title = (string)element.Element(element.Name + "Cell").Attribute("title");
				NSView view = element.Name == "button" ? new NSButton { Title = title } : new NSTextField { StringValue = title };
				XElement action = element.Descendants("action").FirstOrDefault();
				if (action != null)
				{
					((NSButton)view).Target = controller;
					((NSButton)view).Action = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
						.First(m => m.GetCustomAttribute<ActionAttribute>()?.Selector == (string)action.Attribute("selector"));
				}
				views[(string)element.Attribute("id")] = view;
				subviews.Add(view);
			}
			controller.View = new NSView { Subviews = subviews.ToArray() };
			foreach (XElement outlet in scene.Element("connections").Elements("outlet"))
			{
				type.GetProperty((string)outlet.Attribute("property"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.SetValue(controller, views[(string)outlet.Attribute("destination")]);
			}
			controller.AwakeFromNib();
			return controller;
		}
	}
}
