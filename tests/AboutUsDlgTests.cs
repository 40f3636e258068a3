/*
 * Tests of the About dialog: which texts it shows for each product type, its title colour in dark
 * mode, that OK closes it, and that its link buttons open their URL or else write to the error
 * log. Each test opens the dialog through Open, which loads the storyboard and presents it from
 * the per-test presenter.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using AppKit;
using MacMBoxExport;
using Xunit;

/// <summary>
/// Opens the About dialog from its storyboard as the example does. The tests of this class change
/// Constants and environment variables, so they run one at a time.
/// </summary>
public class AboutUsDlgTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts with a presenter that has
	/// nothing presented.
	/// </summary>
	readonly NSViewController _presentor = new NSViewController();

	AboutUsDlg Open()
	{
		var dlg = (AboutUsDlg)NSStoryboard.FromName("AboutUsDlg", null).InstantiateControllerWithIdentifier("AboutUsDlg");
		dlg.Presentor = _presentor;
		_presentor.PresentViewControllerAsModalWindow(dlg);
		return dlg;
	}

	static NSTextField[] Fields(AboutUsDlg dlg) => dlg.View.Subviews.OfType<NSTextField>().ToArray();

	/// <summary>
	/// Single throws unless exactly one button has the title.
	/// </summary>
	static void Click(AboutUsDlg dlg, string title) => dlg.View.Subviews.OfType<NSButton>().Single(b => b.Title == title).PerformClick(null);

	/// <summary>
	/// The "9" row expects an unlisted product type to fall back to the Demo text.
	/// </summary>
	[Theory]
	[InlineData("1", "TalsaTix OLM Converter v25.7.1 (Demo)")]
	[InlineData("2", "TalsaTix OLM Converter v25.7.1 (Standard)")]
	[InlineData("3", "TalsaTix OLM Converter v25.7.1 (PRO)")]
	[InlineData("9", "TalsaTix OLM Converter v25.7.1 (Demo)")]
	public void AppearShowsProductEditionAndCopyright(string prodType, string edition)
	{
		string saved = Constants.strProdTypeG;
		Constants.strProdTypeG = prodType;
		try
		{
			AboutUsDlg dlg = Open();
			Assert.Equal(new[] { "TalsaTix OLM Converter", edition, "Copyright (C) 2025 TalsaTix", "All rights reserved." },
				Fields(dlg).Select(f => f.StringValue));
			// With the default mode this test expects no title colour to be set.
			Assert.Null(Fields(dlg)[0].TextColor);
			Assert.True(dlg.View.Window.StandardWindowButton(NSWindowButton.ZoomButton).Hidden);
		}
		finally
		{
			Constants.strProdTypeG = saved;
		}
	}

	[Fact]
	public void DarkModeDrawsProductNameWhite()
	{
		Constants.iBKModeG = 2;
		try
		{
			Assert.Same(NSColor.White, Fields(Open())[0].TextColor);
		}
		finally
		{
			// Resets to 1 rather than to the earlier value, which the other tests take as the
			// default.
			Constants.iBKModeG = 1;
		}
	}

	[Fact]
	public void OkDismissesTheDialog()
	{
		AboutUsDlg dlg = Open();
		Click(dlg, "OK");
		Assert.Empty(_presentor.PresentedViewControllers);
		Assert.Null(dlg.View.Window);
	}

	[Fact]
	public void LinksGoToTheOpenerOrElseToTheErrorLog()
	{
		string dir = Directory.CreateTempSubdirectory().FullName, stubs = AppContext.BaseDirectory;
		string opened = Path.Combine(dir, "opened.txt"), log = Path.Combine(dir, "TalsaTix", "OLMConverter", "ErrorLog.txt");
		// Walks up from the build output until a folder contains stubs/xdg-open, the launcher the
		// clicks should reach.
		while (!File.Exists(Path.Combine(stubs, "stubs", "xdg-open")))
		{
			stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
		}
		string[] names = { "PATH", "XDG_OPEN_LOG", "XDG_DATA_HOME" }, saved = names.Select(Environment.GetEnvironmentVariable).ToArray();
		string[] urls = { Constants.WEBSITE, Constants.SUPPORTURL, Constants.BUYURL };
		Environment.SetEnvironmentVariable("XDG_OPEN_LOG", opened);
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
		try
		{
			AboutUsDlg dlg = Open();
			// PATH changes only after Open, so loading the storyboard is unaffected and only the
			// clicks see the launcher.
			Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "stubs"));
			ClickLinks(dlg);
			// Polls for up to 10 seconds (100 × 100 ms) until three URLs are logged; the order is
			// not fixed, so both sides are sorted.
			for (int i = 0; i < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 3); i++)
			{
				Thread.Sleep(100);
			}
			Assert.Equal(urls.OrderBy(u => u), File.ReadAllLines(opened).OrderBy(u => u));
			Assert.False(File.Exists(log));

			// No launcher lives in the temp folder, so each click should fail and write one error
			// line quoting its URL; the log is read at once, with no waiting.
			Environment.SetEnvironmentVariable("PATH", dir);
			ClickLinks(dlg);
			string text = File.ReadAllText(log);
			Assert.Equal(3, text.Split('\n').Count(l => l.EndsWith(" in AUD.001 func")));
			Assert.All(urls, u => Assert.Contains("'" + u + "'", text));
			Assert.Same(dlg, _presentor.PresentedViewControllers.Single());
		}
		finally
		{
			// Restores all three variables, removing those that were unset.
			for (int i = 0; i < names.Length; i++)
			{
				Environment.SetEnvironmentVariable(names[i], saved[i]);
			}
		}
	}

	static void ClickLinks(AboutUsDlg dlg)
	{
		foreach (string title in new[] { "Website", "Support", "Buy" })
		{
			Click(dlg, title);
		}
	}
}
