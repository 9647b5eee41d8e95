/*
 * Shows a help window with three HTML labels on separate pages and moves between the pages when
 * links in those labels are clicked. On Load, LoadTexts builds the introduction and contents pages
 * from resource strings and shows the introduction. It adds a notice when the current company is a
 * demo and this is not the first run. A contents link goes to ShowTopic, which turns the link key
 * into a topic number through a shared dictionary that is built on first use, then writes that
 * topic onto the third page. Intro and topic links either switch pages or call OpenOnlineDocument,
 * which asks a web service for an address and opens it only if it is an absolute http or https
 * URI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Cache;
using System.Diagnostics;
using System.Text;
using System.Collections.Generic;
using System.Web;
using DevExpress.XtraEditors;
using DevExpress.Utils;

/// <summary>
/// Holds the three pages in a tab control whose headers are set to 1 pixel tall by ItemSize. Page
/// changes come from the SetSelectedTab calls in the load and link handlers, not from visible tabs.
/// </summary>
internal sealed class InfoForm : Form
{
	private IContainer components;

	private Panel headerPanel;

	private Panel headerStripePanel;

	/// <summary>
	/// Pages are added in the order intro, contents, topic, so index 0, selected at initialization,
	/// is the introduction.
	/// </summary>
	private GuardedTabControl tabControl;

	private TabPage introPage;

	private LabelControl introLabel;

	/// <summary>
	/// Images are 32x32 and are available to the HTML in introLabel.
	/// </summary>
	private ImageCollection introImages;

	private XtraScrollableControl introScrollControl;

	private TabPage contentsPage;

	private XtraScrollableControl contentsScrollControl;

	private LabelControl contentsLabel;

	/// <summary>
	/// Images are 814x83. This collection is also topicLabel's starting HtmlImages until a picture
	/// topic replaces it.
	/// </summary>
	private ImageCollection contentsImages;

	private TabPage topicPage;

	private XtraScrollableControl topicScrollControl;

	private LabelControl topicLabel;

	/// <summary>
	/// Holds ten keyed 400x200 images. ShowTopic assigns this collection to topicLabel for topics
	/// that use it.
	/// </summary>
	private ImageCollection topicImages;

	/// <summary>
	/// LoadTexts reads BaseApplication from this, so it must be set before the form loads; if it is
	/// null, the Load handler throws.
	/// </summary>
	private ModuleHost baseObject;

	public ModuleHost BaseObject
	{
		get
		{
			return baseObject;
		}
		set
		{
			baseObject = value;
		}
	}

	public InfoForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// InitializeComponent attaches this handler and Dispose detaches it.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		LoadTexts();
	}

	/// <summary>
	/// Checks Parent at load time, when an embedding container may have been assigned; a form
	/// without a parent skips the resize subscription. Each page is one string built up line by
	/// line and rendered as HTML, because the labels have AllowHtmlString set.
	/// </summary>
	private void LoadTexts()
	{
		if (Parent != null)
		{
			Parent.SizeChanged += OnParentSizeChanged;
		}
		// Read once and reused for both pages, so both pages get the same notice.
		string demoNotice = StringResources.hic(-1775841602);
		// Example: DEMOAgenda true and FirstRun false adds a blank line plus the notice to both
		// pages. On the first run, or for a non-demo company, neither page gets it.
		bool isDemo = BaseObject.BaseApplication.CurrentFirma.DEMOAgenda;
		// The heading goes into the constructor, so the next AppendLine ends the heading line and
		// the one after it adds a blank line.
		StringBuilder stringBuilder = new StringBuilder(StringResources.hic(-1775947752));
		stringBuilder.AppendLine();
		stringBuilder.AppendLine();
		stringBuilder.AppendLine(StringResources.hic(-1775947155));
		stringBuilder.AppendLine(StringResources.hic(-1775947092));
		stringBuilder.AppendLine(StringResources.hic(-1775946473));
		stringBuilder.AppendLine();
		stringBuilder.AppendLine(StringResources.hic(-1775946692));
		stringBuilder.AppendLine();
		stringBuilder.AppendLine(StringResources.hic(-1775945463));
		stringBuilder.AppendLine(StringResources.hic(-1775945682));
		stringBuilder.AppendLine(StringResources.hic(-1775945553));
		stringBuilder.AppendLine(StringResources.hic(-1775944942));
		if (isDemo && !BaseObject.BaseApplication.FirstRun)
		{
			stringBuilder.AppendLine();
			stringBuilder.AppendLine(demoNotice);
		}
		stringBuilder.AppendLine();
		stringBuilder.AppendLine(StringResources.hic(-1775944746));
		// The label is docked Top with vertical auto-size, so it grows to the height of this text
		// and introScrollControl scrolls it.
		introLabel.Text = stringBuilder.ToString();
		// Starts a new builder for the contents page, which follows the same heading and
		// blank-line layout as the introduction.
		stringBuilder = new StringBuilder(StringResources.hic(-1775945169));
		stringBuilder.AppendLine();
		stringBuilder.AppendLine();
		stringBuilder.AppendLine(StringResources.hic(-1775944312));
		stringBuilder.AppendLine(StringResources.hic(-1775816299));
		stringBuilder.AppendLine(StringResources.hic(-1775944605));
		stringBuilder.AppendLine(StringResources.hic(-1775944659));
		stringBuilder.AppendLine(StringResources.hic(-1775944558));
		stringBuilder.AppendLine(StringResources.hic(-1775943717));
		stringBuilder.AppendLine(StringResources.hic(-1775944172));
		stringBuilder.AppendLine(StringResources.hic(-1775943999));
		stringBuilder.AppendLine();
		stringBuilder.AppendLine(StringResources.hic(-1775951578));
		stringBuilder.AppendLine(StringResources.hic(-1775951439));
		stringBuilder.AppendLine(StringResources.hic(-1775951632));
		stringBuilder.AppendLine(StringResources.hic(-1775951047));
		stringBuilder.AppendLine(StringResources.hic(-1775950970));
		stringBuilder.AppendLine(StringResources.hic(-1775951131));
		stringBuilder.AppendLine(StringResources.hic(-1775950558));
		stringBuilder.AppendLine(StringResources.hic(-1775950745));
		stringBuilder.AppendLine(StringResources.hic(-1775950835));
		stringBuilder.AppendLine(StringResources.hic(-1775950032));
		stringBuilder.AppendLine(StringResources.hic(-1775949949));
		stringBuilder.AppendLine(StringResources.hic(-1775950322));
		stringBuilder.AppendLine(StringResources.hic(-1775949519));
		stringBuilder.AppendLine(StringResources.hic(-1775949700));
		stringBuilder.AppendLine(StringResources.hic(-1775949607));
		if (isDemo && !BaseObject.BaseApplication.FirstRun)
		{
			stringBuilder.AppendLine();
			stringBuilder.AppendLine(demoNotice);
		}
		// The contents text is ready now but stays hidden until an intro link selects
		// contentsPage.
		contentsLabel.Text = stringBuilder.ToString();
		tabControl.SetSelectedTab(introPage);
	}

	/// <summary>
	/// Rebuilds the topic text from scratch on every call. A null topic, or a key missing from the
	/// map, produces only the closing line added after the switch, and the topic page is still
	/// selected. Example: a key that maps to 3 writes the case 3 lines and then the closing line.
	/// </summary>
	private void ShowTopic(string topic)
	{
		StringBuilder stringBuilder = new StringBuilder();
		if (topic != null)
		{
			// The map lives in the static KeyIndexTables.ErrorIndexMap, so it is built by the
			// first call with a non-null topic and reused by later calls. Its 19 entries, indexes
			// 0 through 18, match the 19 switch cases and the initial capacity. The initializer
			// uses Dictionary.Add, which throws if two keys resolve to the same string.
			if (KeyIndexTables.ErrorIndexMap == null)
			{
				KeyIndexTables.ErrorIndexMap = new Dictionary<string, int>(19)
				{
					{
						StringResources.hic(-1775814339),
						0
					},
					{
						StringResources.hic(-1775813495),
						1
					},
					{
						StringResources.hic(-1775948812),
						2
					},
					{
						StringResources.hic(-1775948804),
						3
					},
					{
						StringResources.hic(-1775948828),
						4
					},
					{
						StringResources.hic(-1775948820),
						5
					},
					{
						StringResources.hic(-1775948844),
						6
					},
					{
						StringResources.hic(-1775948836),
						7
					},
					{
						StringResources.hic(-1775948860),
						8
					},
					{
						StringResources.hic(-1775948852),
						9
					},
					{
						StringResources.hic(-1775948875),
						10
					},
					{
						StringResources.hic(-1775948870),
						11
					},
					{
						StringResources.hic(-1775948893),
						12
					},
					{
						StringResources.hic(-1775948888),
						13
					},
					{
						StringResources.hic(-1775948911),
						14
					},
					{
						StringResources.hic(-1775948922),
						15
					},
					{
						StringResources.hic(-1775948913),
						16
					},
					{
						StringResources.hic(-1775949196),
						17
					},
					{
						StringResources.hic(-1775949187),
						18
					}
				};
			}
			int value;
			// A key that is not in the map picks no case and falls through to the closing line.
			if (KeyIndexTables.ErrorIndexMap.TryGetValue(topic, out value))
			{
				switch (value)
				{
				case 0:
					stringBuilder.AppendLine(StringResources.hic(-1775949214));
					stringBuilder.AppendLine(StringResources.hic(-1775949103));
					stringBuilder.AppendLine(StringResources.hic(-1775948442));
					stringBuilder.AppendLine();
					break;
				case 1:
					// Cases 1, 2, 3, 5, 6, 8, 12, 15 and 17 switch the label's HTML images to
					// topicImages before writing text. No case switches back, so after one of
					// these topics later topics also render with topicImages.
					topicLabel.HtmlImages = topicImages;
					stringBuilder.AppendLine(StringResources.hic(-1775948535));
					stringBuilder.AppendLine(StringResources.hic(-1775948764));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775947943));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775947848));
					stringBuilder.AppendLine(StringResources.hic(-1775816299));
					break;
				case 2:
					topicLabel.HtmlImages = topicImages;
					stringBuilder.AppendLine(StringResources.hic(-1775947900));
					stringBuilder.AppendLine(StringResources.hic(-1775948089));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775955722));
					stringBuilder.AppendLine(StringResources.hic(-1775816299));
					break;
				case 3:
					topicLabel.HtmlImages = topicImages;
					stringBuilder.AppendLine(StringResources.hic(-1775955758));
					stringBuilder.AppendLine(StringResources.hic(-1775955151));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775955066));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775954515));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775954772));
					stringBuilder.AppendLine(StringResources.hic(-1775816299));
					stringBuilder.AppendLine(StringResources.hic(-1775954808));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775953573));
					stringBuilder.AppendLine(StringResources.hic(-1775816299));
					break;
				case 4:
					stringBuilder.AppendLine(StringResources.hic(-1775953625));
					stringBuilder.AppendLine(StringResources.hic(-1775953812));
					stringBuilder.AppendLine(StringResources.hic(-1775953669));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775953064));
					stringBuilder.AppendLine(StringResources.hic(-1775953298));
					stringBuilder.AppendLine(StringResources.hic(-1775952562));
					stringBuilder.AppendLine(StringResources.hic(-1775952865));
					stringBuilder.AppendLine();
					break;
				case 5:
					topicLabel.HtmlImages = topicImages;
					stringBuilder.AppendLine(StringResources.hic(-1775952078));
					stringBuilder.AppendLine(StringResources.hic(-1775952287));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775959562));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775959253));
					stringBuilder.AppendLine(StringResources.hic(-1775816299));
					break;
				case 6:
					topicLabel.HtmlImages = topicImages;
					stringBuilder.AppendLine(StringResources.hic(-1775959049));
					stringBuilder.AppendLine(StringResources.hic(-1775959462));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775958979));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775958234));
					stringBuilder.AppendLine(StringResources.hic(-1775816299));
					break;
				case 7:
					stringBuilder.AppendLine(StringResources.hic(-1775958267));
					stringBuilder.AppendLine(StringResources.hic(-1775958442));
					stringBuilder.AppendLine(StringResources.hic(-1775958511));
					stringBuilder.AppendLine(StringResources.hic(-1775957726));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775957553));
					stringBuilder.AppendLine();
					break;
				case 8:
					topicLabel.HtmlImages = topicImages;
					stringBuilder.AppendLine(StringResources.hic(-1775957992));
					stringBuilder.AppendLine(StringResources.hic(-1775957169));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775957299));
					stringBuilder.AppendLine(StringResources.hic(-1775956702));
					stringBuilder.AppendLine(StringResources.hic(-1775956571));
					stringBuilder.AppendLine(StringResources.hic(-1775956928));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775955994));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775956411));
					stringBuilder.AppendLine(StringResources.hic(-1775816299));
					break;
				case 9:
					stringBuilder.AppendLine(StringResources.hic(-1775956447));
					stringBuilder.AppendLine(StringResources.hic(-1775931030));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775931146));
					stringBuilder.AppendLine(StringResources.hic(-1775931211));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775930394));
					stringBuilder.AppendLine();
					break;
				case 10:
					stringBuilder.AppendLine(StringResources.hic(-1775930865));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775931146));
					stringBuilder.AppendLine(StringResources.hic(-1775930735));
					stringBuilder.AppendLine(StringResources.hic(-1775930046));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775930257));
					stringBuilder.AppendLine();
					break;
				case 11:
					stringBuilder.AppendLine(StringResources.hic(-1775929362));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775929827));
					stringBuilder.AppendLine(StringResources.hic(-1775928974));
					stringBuilder.AppendLine(StringResources.hic(-1775928931));
					stringBuilder.AppendLine(StringResources.hic(-1775929288));
					stringBuilder.AppendLine(StringResources.hic(-1775929149));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775928324));
					stringBuilder.AppendLine();
					break;
				case 12:
					topicLabel.HtmlImages = topicImages;
					stringBuilder.AppendLine(StringResources.hic(-1775928755));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775928700));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775928303));
					stringBuilder.AppendLine(StringResources.hic(-1775927450));
					stringBuilder.AppendLine(StringResources.hic(-1775927321));
					stringBuilder.AppendLine(StringResources.hic(-1775927396));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775927751));
					stringBuilder.AppendLine(StringResources.hic(-1775816299));
					stringBuilder.AppendLine(StringResources.hic(-1775927803));
					stringBuilder.AppendLine();
					break;
				case 13:
					stringBuilder.AppendLine(StringResources.hic(-1775935364));
					stringBuilder.AppendLine(StringResources.hic(-1775935261));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775934624));
					stringBuilder.AppendLine(StringResources.hic(-1775934497));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775934856));
					stringBuilder.AppendLine();
					break;
				case 14:
					stringBuilder.AppendLine(StringResources.hic(-1775934029));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775934230));
					stringBuilder.AppendLine(StringResources.hic(-1775933607));
					stringBuilder.AppendLine();
					break;
				case 15:
					topicLabel.HtmlImages = topicImages;
					stringBuilder.AppendLine(StringResources.hic(-1775933460));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775933933));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775933106));
					stringBuilder.AppendLine(StringResources.hic(-1775816299));
					stringBuilder.AppendLine();
					break;
				case 16:
					stringBuilder.AppendLine(StringResources.hic(-1775933139));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775933314));
					stringBuilder.AppendLine(StringResources.hic(-1775933387));
					stringBuilder.AppendLine(StringResources.hic(-1775933210));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775932561));
					stringBuilder.AppendLine();
					break;
				case 17:
					topicLabel.HtmlImages = topicImages;
					stringBuilder.AppendLine(StringResources.hic(-1775932804));
					stringBuilder.AppendLine(StringResources.hic(-1775932907));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775932324));
					stringBuilder.AppendLine(StringResources.hic(-1775816299));
					stringBuilder.AppendLine();
					break;
				case 18:
					stringBuilder.AppendLine(StringResources.hic(-1775932359));
					stringBuilder.AppendLine(StringResources.hic(-1775931556));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775931827));
					stringBuilder.AppendLine(StringResources.hic(-1775931710));
					stringBuilder.AppendLine(StringResources.hic(-1775939303));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(StringResources.hic(-1775939534));
					stringBuilder.AppendLine();
					break;
				}
			}
		}
		// Added for every call, matched or not, so the topic page always ends with this line.
		stringBuilder.AppendLine(StringResources.hic(-1775938783));
		topicLabel.Text = stringBuilder.ToString();
		tabControl.SetSelectedTab(topicPage);
	}

	/// <summary>
	/// Subscribed only when the form had a Parent at load. Each parent resize restores the normal
	/// window state and re-docks the form to fill the parent, so the form follows the container's
	/// size.
	/// </summary>
	private void OnParentSizeChanged(object sender, EventArgs e)
	{
		WindowState = FormWindowState.Normal;
		Dock = DockStyle.Fill;
	}

	/// <summary>
	/// Matches the clicked link against the same resource keys the topic map uses for indexes 0 to
	/// 3. The first key opens the contents page and each of the other three fetches a different
	/// online document. A null link or any other value does nothing.
	/// </summary>
	private void OnIntroLinkClick(object sender, HyperlinkClickEventArgs e)
	{
		string link = e.Link;
		if (link == null)
		{
			return;
		}
		if (link == StringResources.hic(-1775814339))
		{
			tabControl.SetSelectedTab(contentsPage);
		}
		else if (link == StringResources.hic(-1775813495))
		{
			OpenOnlineDocument(StringResources.hic(-1775938652));
		}
		else if (link == StringResources.hic(-1775948812))
		{
			OpenOnlineDocument(StringResources.hic(-1775938669));
		}
		else if (link == StringResources.hic(-1775948804))
		{
			OpenOnlineDocument(StringResources.hic(-1775938957));
		}
	}

	/// <summary>
	/// GetDocumentUrl downloads synchronously on the UI thread, so the wait cursor shows until the
	/// reply or failure arrives.
	/// </summary>
	private void OpenOnlineDocument(string document)
	{
		Cursor = Cursors.WaitCursor;
		string url = GetDocumentUrl(document);
		Uri uri;
		// The reply is trimmed and must parse as an absolute URI with an http or https scheme. The
		// fallback string, an empty reply or any other scheme leaves nothing opened and shows no
		// message.
		if (url != null && Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
		{
			// AbsoluteUri passes on the parsed, normalized form of the address rather than the raw
			// reply.
			Process.Start(uri.AbsoluteUri);
		}
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// Returns the downloaded body as the document address. If creating the client, setting the
	/// protocols or downloading throws, the empty catch leaves result at the fallback string set
	/// here.
	/// </summary>
	private string GetDocumentUrl(string document)
	{
		WebClient webClient = null;
		RequestCachePolicy requestCachePolicy = null;
		string result = StringResources.hic(-1775938962);
		try
		{
			webClient = new WebClient();
			// Reload makes the request go to the server instead of being answered from a cached
			// copy, so a changed address is picked up.
			requestCachePolicy = new RequestCachePolicy(RequestCacheLevel.Reload);
			webClient.CachePolicy = requestCachePolicy;
			// This setting is process-wide in ServicePointManager and also applies to later
			// connections elsewhere in the application. It allows TLS 1.0, 1.1 and 1.2.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
			// The name is URL-encoded before it goes into the format string. For example, "a b"
			// becomes "a+b" and "&" becomes "%26", so the name cannot split the query.
			result = webClient.DownloadString(new Uri(string.Format(StringResources.hic(-1775939008), HttpUtility.UrlEncode(document))));
		}
		catch
		{
		}
		return result;
	}

	/// <summary>
	/// Passes the link key on unchanged; a null or unmapped key still shows the topic page with
	/// just the closing line.
	/// </summary>
	private void OnContentsLinkClick(object sender, HyperlinkClickEventArgs e)
	{
		ShowTopic(e.Link);
	}

	/// <summary>
	/// The first key returns to the contents page. The second key, which is index 1 in the topic
	/// map, opens topic 5 rather than topic 1. A null link or any other value does nothing.
	/// </summary>
	private void OnTopicLinkClick(object sender, HyperlinkClickEventArgs e)
	{
		string link = e.Link;
		if (link == null)
		{
			return;
		}
		if (link == StringResources.hic(-1775814339))
		{
			tabControl.SetSelectedTab(contentsPage);
		}
		else if (link == StringResources.hic(-1775813495))
		{
			ShowTopic(StringResources.hic(-1775948820));
		}
	}

	/// <summary>
	/// Detaches the three link handlers and the Load handler attached in InitializeComponent, then
	/// disposes components. That container also disposes the three image collections, since each
	/// was created with it. The null checks cover a failure that happened before the labels
	/// existed.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (introLabel != null)
			{
				introLabel.HyperlinkClick -= OnIntroLinkClick;
			}
			if (contentsLabel != null)
			{
				contentsLabel.HyperlinkClick -= OnContentsLinkClick;
			}
			if (topicLabel != null)
			{
				topicLabel.HyperlinkClick -= OnTopicLinkClick;
			}
			base.Load -= OnFormLoad;
		}
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out a 14-pixel header with a 7-pixel stripe docked at its top, and a filling tab
	/// control 389 high in the 403-high client area. tabControl is added before headerPanel, so
	/// headerPanel comes last in Controls and is docked first, taking the top before the tab
	/// control fills the rest. Each page holds a filling scrollable control with one top-docked,
	/// vertically auto-sized HTML label. All three labels start with the same resource text.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(InfoForm));
		headerPanel = new Panel();
		headerStripePanel = new Panel();
		introImages = new ImageCollection(components);
		contentsImages = new ImageCollection(components);
		topicImages = new ImageCollection(components);
		tabControl = new GuardedTabControl();
		introPage = new TabPage();
		introScrollControl = new XtraScrollableControl();
		introLabel = new LabelControl();
		contentsPage = new TabPage();
		contentsScrollControl = new XtraScrollableControl();
		contentsLabel = new LabelControl();
		topicPage = new TabPage();
		topicScrollControl = new XtraScrollableControl();
		topicLabel = new LabelControl();
		headerPanel.SuspendLayout();
		introImages.BeginInit();
		contentsImages.BeginInit();
		topicImages.BeginInit();
		tabControl.SuspendLayout();
		introPage.SuspendLayout();
		introScrollControl.SuspendLayout();
		contentsPage.SuspendLayout();
		contentsScrollControl.SuspendLayout();
		topicPage.SuspendLayout();
		topicScrollControl.SuspendLayout();
		SuspendLayout();
		headerPanel.BackColor = Color.SteelBlue;
		headerPanel.Controls.Add(headerStripePanel);
		headerPanel.Dock = DockStyle.Top;
		headerPanel.Location = new Point(0, 0);
		headerPanel.Name = StringResources.hic(-1775768740);
		headerPanel.Size = new Size(836, 14);
		headerPanel.TabIndex = 2;
		headerStripePanel.BackColor = Color.FromArgb(102, 153, 196);
		headerStripePanel.Dock = DockStyle.Top;
		headerStripePanel.Location = new Point(0, 0);
		headerStripePanel.Name = StringResources.hic(-1775768777);
		headerStripePanel.Size = new Size(836, 7);
		headerStripePanel.TabIndex = 0;
		introImages.ImageSize = new Size(32, 32);
		introImages.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject(StringResources.hic(-1775939046));
		introImages.Images.SetKeyName(0, StringResources.hic(-1775938831));
		contentsImages.ImageSize = new Size(814, 83);
		contentsImages.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject(StringResources.hic(-1775938848));
		contentsImages.Images.SetKeyName(0, StringResources.hic(-1775938831));
		topicImages.ImageSize = new Size(400, 200);
		topicImages.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject(StringResources.hic(-1775938873));
		topicImages.Images.SetKeyName(0, StringResources.hic(-1775938831));
		topicImages.Images.SetKeyName(1, StringResources.hic(-1775938887));
		topicImages.Images.SetKeyName(2, StringResources.hic(-1775938904));
		topicImages.Images.SetKeyName(3, StringResources.hic(-1775938917));
		topicImages.Images.SetKeyName(4, StringResources.hic(-1775938934));
		topicImages.Images.SetKeyName(5, StringResources.hic(-1775938179));
		topicImages.Images.SetKeyName(6, StringResources.hic(-1775938196));
		topicImages.Images.SetKeyName(7, StringResources.hic(-1775938209));
		topicImages.Images.SetKeyName(8, StringResources.hic(-1775938226));
		topicImages.Images.SetKeyName(9, StringResources.hic(-1775938255));
		tabControl.Controls.Add(introPage);
		tabControl.Controls.Add(contentsPage);
		tabControl.Controls.Add(topicPage);
		tabControl.Dock = DockStyle.Fill;
		tabControl.ItemSize = new Size(66, 1);
		tabControl.Location = new Point(0, 14);
		tabControl.Name = StringResources.hic(-1775813084);
		tabControl.SetSelectedIndex(0);
		tabControl.SetSelectionEnabled(false);
		tabControl.Size = new Size(836, 389);
		tabControl.TabIndex = 3;
		introPage.BackColor = Color.DimGray;
		introPage.Controls.Add(introScrollControl);
		introPage.Location = new Point(4, 5);
		introPage.Name = StringResources.hic(-1775938271);
		introPage.Padding = new Padding(3);
		introPage.Size = new Size(828, 380);
		introPage.TabIndex = 0;
		introPage.Text = StringResources.hic(-1775938271);
		introScrollControl.Controls.Add(introLabel);
		introScrollControl.Dock = DockStyle.Fill;
		introScrollControl.Location = new Point(3, 3);
		introScrollControl.Name = StringResources.hic(-1775938287);
		introScrollControl.Size = new Size(822, 374);
		introScrollControl.TabIndex = 3;
		introLabel.AllowHtmlString = true;
		introLabel.Appearance.Font = new Font(StringResources.hic(-1775816343), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		introLabel.Appearance.ForeColor = Color.FromArgb(204, 204, 204);
		introLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
		introLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		introLabel.Cursor = Cursors.Default;
		introLabel.Dock = DockStyle.Top;
		introLabel.HtmlImages = introImages;
		introLabel.Location = new Point(0, 0);
		introLabel.Name = StringResources.hic(-1775938303);
		introLabel.Padding = new Padding(10);
		introLabel.Size = new Size(822, 40);
		introLabel.TabIndex = 2;
		introLabel.Text = StringResources.hic(-1775815831);
		introLabel.HyperlinkClick += OnIntroLinkClick;
		contentsPage.BackColor = Color.DimGray;
		contentsPage.Controls.Add(contentsScrollControl);
		contentsPage.Location = new Point(4, 5);
		contentsPage.Name = StringResources.hic(-1775938064);
		contentsPage.Size = new Size(828, 380);
		contentsPage.TabIndex = 1;
		contentsPage.Text = StringResources.hic(-1775938064);
		contentsScrollControl.Controls.Add(contentsLabel);
		contentsScrollControl.Dock = DockStyle.Fill;
		contentsScrollControl.Location = new Point(0, 0);
		contentsScrollControl.Name = StringResources.hic(-1775938076);
		contentsScrollControl.Size = new Size(828, 380);
		contentsScrollControl.TabIndex = 0;
		contentsLabel.AllowHtmlString = true;
		contentsLabel.Appearance.Font = new Font(StringResources.hic(-1775816343), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		contentsLabel.Appearance.ForeColor = Color.FromArgb(204, 204, 204);
		contentsLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
		contentsLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		contentsLabel.Cursor = Cursors.Default;
		contentsLabel.Dock = DockStyle.Top;
		contentsLabel.HtmlImages = contentsImages;
		contentsLabel.Location = new Point(0, 0);
		contentsLabel.Name = StringResources.hic(-1775938072);
		contentsLabel.Padding = new Padding(10);
		contentsLabel.Size = new Size(828, 40);
		contentsLabel.TabIndex = 3;
		contentsLabel.Text = StringResources.hic(-1775815831);
		contentsLabel.HyperlinkClick += OnContentsLinkClick;
		topicPage.BackColor = Color.DimGray;
		topicPage.Controls.Add(topicScrollControl);
		topicPage.Location = new Point(4, 5);
		topicPage.Name = StringResources.hic(-1775938085);
		topicPage.Size = new Size(828, 380);
		topicPage.TabIndex = 2;
		topicPage.Text = StringResources.hic(-1775938085);
		topicScrollControl.Controls.Add(topicLabel);
		topicScrollControl.Dock = DockStyle.Fill;
		topicScrollControl.Location = new Point(0, 0);
		topicScrollControl.Name = StringResources.hic(-1775938101);
		topicScrollControl.Size = new Size(828, 380);
		topicScrollControl.TabIndex = 0;
		topicLabel.AllowHtmlString = true;
		topicLabel.Appearance.Font = new Font(StringResources.hic(-1775816343), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		topicLabel.Appearance.ForeColor = Color.FromArgb(204, 204, 204);
		topicLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
		topicLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		topicLabel.Cursor = Cursors.Default;
		topicLabel.Dock = DockStyle.Top;
		topicLabel.HtmlImages = contentsImages;
		topicLabel.Location = new Point(0, 0);
		topicLabel.Name = StringResources.hic(-1775938117);
		topicLabel.Padding = new Padding(10);
		topicLabel.Size = new Size(828, 40);
		topicLabel.TabIndex = 4;
		topicLabel.Text = StringResources.hic(-1775815831);
		topicLabel.HyperlinkClick += OnTopicLinkClick;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(836, 403);
		base.Controls.Add(tabControl);
		base.Controls.Add(headerPanel);
		base.Icon = (Icon)componentResourceManager.GetObject(StringResources.hic(-1775815097));
		base.Name = StringResources.hic(-1775938136);
		base.Text = StringResources.hic(-1775938136);
		base.Load += OnFormLoad;
		headerPanel.ResumeLayout(performLayout: false);
		introImages.EndInit();
		contentsImages.EndInit();
		topicImages.EndInit();
		tabControl.ResumeLayout(performLayout: false);
		introPage.ResumeLayout(performLayout: false);
		introScrollControl.ResumeLayout(performLayout: false);
		contentsPage.ResumeLayout(performLayout: false);
		contentsScrollControl.ResumeLayout(performLayout: false);
		topicPage.ResumeLayout(performLayout: false);
		topicScrollControl.ResumeLayout(performLayout: false);
		ResumeLayout(performLayout: false);
	}
}
