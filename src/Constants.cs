/*
 * Holds program-wide settings as public static fields that are not readonly. They cover product
 * and edition names, file and folder names, web addresses, about-box texts, key and code values,
 * and an IMAP host, domain and port for each of three mail services. Any code can change a field
 * at run time, and later readers such as the about dialog then see the new value. The file also
 * defines Node, a tree element with a child list and a Parent field, and ContactsClass, which
 * holds one contact's details as strings.
 */
using System;
using System.Collections.Generic;

using Foundation;
using AppKit;

namespace MacMBoxExport
{
	/// <summary>
	/// The constructor does nothing because every member is static and is reached through the class
	/// name.
	/// </summary>
	public class Constants
	{
		public Constants()
		{
		}
		/// <summary>
		/// TalsaTix
		/// </summary>
		public static string PRODUCTROOTDIR = "TalsaTix";
		/// <summary>
		/// TalsaTix OLM Converter v25.7.1
		/// </summary>
		public static string PRODUCTNAME = "TalsaTix OLM Converter v25.7.1";
		/// <summary>
		///  TalsaTix OLM Converter v25.7.1 (Demo)
		/// </summary>
		public static string PRODUCTNAMEDEMO = "TalsaTix OLM Converter v25.7.1 (Demo)";
		/// <summary>
		/// OLMConverter
		/// </summary>
		public static string PRODUCTNAMEDIR = "OLMConverter";
		/// <summary>
		/// TalsaTix OLM Converter
		/// </summary>
		public static string PRODUCTNAMEFORIMAGE1 = "TalsaTix OLM Converter";
		/// <summary>
		/// CONVERT OLM FILES
		/// </summary>
		public static string PRODUCTNAMEFORIMAGE2 = "CONVERT OLM FILES";
		/// <summary>
		/// olm
		/// </summary>
		public static string FILEEXT = "olm";
		/// <summary>
		/// Config.plist
		/// </summary>
		public static string CONFIGFILE = "Config.plist";
		/// <summary>
		/// The about dialog opens WEBSITE, SUPPORTURL and BUYURL from its three link actions.
		/// </summary>
		public static string WEBSITE = "https://www.talsatix.example";
		public static string HELPURL = "https://www.talsatix.example/olm/converter/";
		public static string SUPPORTURL = "https://www.talsatix.example/support.html";
		public static string BUYURL = "https://www.talsatix.example/olm/converter/";

		/// <summary>
		/// Version 25.7.1
		/// </summary>
		public static string ABOUTUS_VERSION = "TalsaTix OLM Converter Version 25.7.1";
		public static string ABOUTUS_COPYRIGHT = "Copyright (C) 2025 TalsaTix";
		public static string ABOUTUS_TEXT3 = "";
		public static string SECURITY_KEY = "YOUR_SECURITY_KEY";
		/// <summary>
		/// HASHCODE1
		/// </summary>
		public static int HASHCODE1 = 658;
		/// <summary>
		/// HASHCODE2
		/// </summary>
		public static int HASHCODE2 = 659;
		/// <summary>
		/// STANDARD_PRODUCTNAME= TalsaTix OLM Converter v25.7.1 (Standard)
		/// </summary>
		public static string STANDARD_PRODUCTNAME = "TalsaTix OLM Converter v25.7.1 (Standard)";
		/// <summary>
		/// PRO_PRODUCTNAME= TalsaTix OLM Converter v25.7.1 (PRO)
		/// </summary>
		public static string PRO_PRODUCTNAME = "TalsaTix OLM Converter v25.7.1 (PRO)";
		public static string ENC_DEC_KEY = "YOUR_ENC_DEC_KEY";
		/// <summary>
		/// 5
		/// </summary>
		public static int newKeyChar = 5;

		public static string TAB3_TB_HELP_TEXT = "Thunderbird is not installed on this system. Converted messages will be stored in your selected destination path. Please select the desired destination.";

		/// <summary>
		/// Each service has a host, an address domain and a port. Ports are stored as strings, so
		/// callers must parse them before using them as numbers, and 993 is the standard port for
		/// IMAP over TLS.
		/// </summary>
		public static string GMAIL_HOST = "imap.gmail.com";
		public static string GMAIL_DOMAIN = "@gmail.com";
		public static string GMAIL_PORT = "993";
		public static string YAHOO_HOST = "imap.mail.yahoo.com";
		public static string YAHOO_DOMAIN = "@yahoo.com";
		public static string YAHOO_PORT = "993";
		public static string OUTLOOK_HOST = "outlook.office365.com";
		public static string OUTLOOK_DOMAIN = "@outlook.com";
		public static string OUTLOOK_PORT = "993";
		public static int iBKModeG = 1;  // for Theme handling 1- Normal,2- Dark Mode
		/// <summary>
		/// Holds the edition code as a string that the about dialog compares exactly. "1" is demo,
		/// "2" is standard and "3" is pro, and a padded value such as "2 " matches none of them.
		/// </summary>
		public static string strProdTypeG = "1";

	}
	/// <summary>
	/// Derives from NSObject so instances can be passed to AppKit APIs that take Objective-C
	/// objects.
	/// </summary>
	public class Node : NSObject
	{
		#region Node OutlookClass
		public string Name { get; set; }
		public string FullName { get; set; }
		public int itemFlag { get; set; }
		/// <summary>
		/// NodeList reads and replaces this same list. Assigning through either name changes what
		/// HasChildren counts.
		/// </summary>
		public IList<Node> leaf = new List<Node>();

		public IList<Node> NodeList
		{
			get { return leaf; }
			set { leaf = value; }
		}

		public bool HasChildren
		{
			// The list must stay non-null, because a null leaf makes this property throw when
			// Count is read.
			get { return this.leaf.Count > 0; }
		}

		public long Fid { get; set; }

		public long Pid { get; set; }

		public int State { get; set; }

		public int FileIndex { get; set; }

		/// <summary>
		/// Neither constructor sets Parent, so it stays null until a caller links the node into a
		/// tree.
		/// </summary>
		public Node Parent;

		public Node()
		{
		}

		#endregion

		/// <summary>
		/// Fills the name, ids, flag and file index. leaf starts as a new empty list, Parent stays
		/// null and State stays 0.
		/// </summary>
		public Node(string fldname, string FullAddr, long fldid, long fldpid, int flag, int index)
		{
			this.Name = fldname;
			this.Fid = fldid;
			this.Pid = fldpid;
			this.FullName = FullAddr;
			this.itemFlag = flag;
			this.FileIndex = index;
		}
		public override string ToString()
		{
			// Name must be set first, because the parameterless constructor leaves it null and
			// calling ToString on it would then throw.
			return this.Name.ToString();
		}
	}
	#region "Contacts Class"
	/// <summary>
	/// Each property starts as null until it is assigned. SNo is stored as text, so it is not
	/// treated as a number.
	/// </summary>
	public class ContactsClass
	{
		public ContactsClass()
		{
		}
		public string SNo
		{
			get;
			set;
		}
		public string FullName
		{
			get;
			set;
		}
		public string Company
		{
			get;
			set;
		}
		public string Email
		{
			get;
			set;
		}
		public string JobTitle
		{
			get;
			set;
		}
		public string WebPageAddress
		{
			get;
			set;
		}
		public string BusinessAddress
		{
			get;
			set;
		}
		public string BusinessPhoneNo
		{
			get;
			set;
		}
		public string HomePhoneNo
		{
			get;
			set;
		}
		public string BusinessFaxNo
		{
			get;
			set;
		}
		public string MobilePhoneNo
		{
			get;
			set;
		}
		public string HomeAddress
		{
			get;
			set;
		}
	}
	#endregion
}
