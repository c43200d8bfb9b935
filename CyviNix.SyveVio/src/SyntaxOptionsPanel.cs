/*
 * Lets the user choose an SQL syntax provider for a QueryBuilder and view that provider's
 * identifier case sensitivity and quote characters. The constructor fills two drop-downs and
 * selects the compatibility entry that matches the builder's current provider, by type and server
 * version. It attaches the change events only after that, so the initial fill does not count as an
 * edit. Each later selection builds a fresh provider into fSyntaxProvider and refreshes the case
 * and quote controls from it, and every handler sets fModified. ApplyToQueryBuilder pushes the
 * working provider and the quote-all flag into the builder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{


/// <summary>
/// ToolboxItem(false) keeps the panel out of the designer toolbox; it is built in code with its
/// collaborators passed to the constructor.
/// </summary>
[ToolboxItem(false)]
internal class SyntaxOptionsPanel : UserControl
{
	/// <summary>
	/// The builder is read for its current provider, SQL context and generation options, and
	/// written only by ApplyToQueryBuilder.
	/// </summary>
	private QueryBuilder fQueryBuilder;
	private MetadataContainer fMetadataContainer;
	/// <summary>
	/// The working provider starts as the constructor argument, is replaced by a new instance on
	/// each compatibility selection, and is what ApplyToQueryBuilder installs.
	/// </summary>
	private BaseSyntaxProvider fSyntaxProvider;
	/// <summary>
	/// Every change handler sets this flag; ApplyToQueryBuilder does nothing while it is false and
	/// does not reset it.
	/// </summary>
	private bool fModified;
	/// <summary>
	/// Designer container, released in Dispose only when disposing is true.
	/// </summary>
	private IContainer components;
	private LinkLabel lnkInfo;
	private Label lblInfo;
	private PictureBox picInfo;
	private Panel pnlInfo;
	private CheckBox chkQuoteAll;
	private Label lblQuoteEnd;
	private TextBox txtQuoteEnd;
	private ComboBox cmbCompat;
	private Label lblQuoteStart;
	private Label lblCompat;
	private Label lblQuotation;
	private ComboBox cmbCaseSens;
	private TextBox txtQuoteStart;
	private Label lblCaseSens;

	/// <summary>
	/// Exposes the change flag; the setter lets the host clear it after applying, or set it so that
	/// ApplyToQueryBuilder acts.
	/// </summary>
	public bool IsModified
	{
		get
		{
			return fModified;
		}
		set
		{
			fModified = value;
		}
	}

	/// <summary>
	/// Order matters here. Controls must exist before localization and item filling. Values are
	/// also set before the handlers are attached, so assigning SelectedItem, SelectedIndex and
	/// Checked below does not rebuild the provider or mark the panel modified.
	/// </summary>
	public SyntaxOptionsPanel(QueryBuilder queryBuilder, MetadataContainer metadataContainer, BaseSyntaxProvider syntaxProvider)
	{
		fQueryBuilder = queryBuilder;
		fMetadataContainer = metadataContainer;
		fSyntaxProvider = syntaxProvider;

		InitializeComponent();
		// Runs after InitializeComponent because it works on the controls that call creates.
		Helpers.Localizer.LocalizeUserControl(this);

		// The three case-sensitivity entries must stay in this order, because the constructor and
		// the handlers convert between SelectedIndex and IdentCaseSensitivity by a plain integer
		// cast: entry 0 is enum value 0, and so on.
		this.cmbCaseSens.Items.Add(Helpers.Localizer.GetString(ResourceStrings.GetInternedString("", 62527), ResourceStrings.GetInternedString("", 61442)));
		this.cmbCaseSens.Items.Add(Helpers.Localizer.GetString(ResourceStrings.GetInternedString("", 63575), ResourceStrings.GetInternedString("", 62457)));
		this.cmbCaseSens.Items.Add(Helpers.Localizer.GetString(ResourceStrings.GetInternedString("", 62919), ResourceStrings.GetInternedString("", 61353)));

		// Compatibility entries are matched elsewhere by string equality against the same interned
		// strings. The constructor's selection and the change handler's mapping must therefore use
		// exactly the strings added here, and an entry with no handler branch falls through to a
		// plain generic provider.
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 57940));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 58364));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 59872));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 59440));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 61309));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 60836));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 62830));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 59331));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 60950));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 59587));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 59571));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 58397));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 62639));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 62390));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 63651));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 60935));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 59059));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 63283));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 63684));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 62305));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 58788));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 62517));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 62782));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 62216));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 61745));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 58539));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 60709));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 61857));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 60056));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 58032));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 63094));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 62593));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 59586));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 62880));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 59972));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 62594));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 58882));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 63023));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 61109));
		this.cmbCompat.Items.Add(ResourceStrings.GetInternedString("", 60512));

		// The initial selection follows the builder's active provider, tested by type in this
		// chain; a provider that matches no branch leaves the drop-down with no selection.
		BaseSyntaxProvider current = queryBuilder.SyntaxProvider;

		if (current is SQL92SyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 59440);
		}
		else if (current is AutoSyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 57940);
		}
		else if (current is SQL89SyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 59872);
		}
		else if (current is SQL2003SyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 58364);
		}
		else if (current is AdvantageSyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 61309);
		}
		else if (current is FirebirdSyntaxProvider)
		{
			// Versions without their own case share the default entry, which the change handler
			// turns into FirebirdVersion.Firebird2, so choosing that entry later yields Firebird2
			// whatever the original version was.
			switch ((current as FirebirdSyntaxProvider).ServerVersion)
			{
				case FirebirdVersion.Firebird1:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 60836);
					break;
				case FirebirdVersion.Firebird1_5:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 62830);
					break;
				case FirebirdVersion.Firebird2_5:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 60950);
					break;
				default:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 59331);
					break;
			}
		}
		else if (current is DB2SyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 59587);
		}
		else if (current is InformixSyntaxProvider)
		{
			switch ((current as InformixSyntaxProvider).ServerVersion)
			{
				case InformixVersion.DS8:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 59571);
					break;
				case InformixVersion.DS9:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 58397);
					break;
				default:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 62639);
					break;
			}
		}
		else if (current is MSAccessSyntaxProvider)
		{
			// Only MSJET3 has its own entry; every other version selects an entry that the handler
			// maps to MSJET4.
			switch ((current as MSAccessSyntaxProvider).ServerVersion)
			{
				case MSAccessServerVersion.MSJET3:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 62390);
					break;
				default:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 59059);
					break;
			}
		}
		else if (current is MSSQLCESyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 62216);
		}
		else if (current is MSSQLSyntaxProvider)
		{
			// Versions outside the five listed fall to the entry that the change handler maps to
			// MSSQL7.
			switch ((current as MSSQLSyntaxProvider).ServerVersion)
			{
				case MSSQLServerVersion.MSSQL2000:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 63684);
					break;
				case MSSQLServerVersion.MSSQL2005:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 62305);
					break;
				case MSSQLServerVersion.MSSQL2008:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 58788);
					break;
				case MSSQLServerVersion.MSSQL2012:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 62517);
					break;
				case MSSQLServerVersion.MSSQL2014:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 62782);
					break;
				default:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 63283);
					break;
			}
		}
		else if (current is MySQLSyntaxProvider)
		{
			// The integer version is sorted into four entries, and the handler writes back one
			// value per entry that lands in the same bucket here. For example, 40050 fails the <
			// 40000 test and passes the <= 40099 test, so it selects the second entry, which the
			// handler stores as 40099. Likewise 39999, 49999 and 50000 map back to the first,
			// third and fourth entries.
			int version = (current as MySQLSyntaxProvider).ServerVersionInt;
			if (version < 40000)
				this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 61745);
			else if (version <= 40099)
				this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 58539);
			else if (version < 50000)
				this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 60709);
			else
				this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 61857);
		}
		else if (current is NetezzaSyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 60056);
		}
		else if (current is OracleSyntaxProvider)
		{
			// Versions after Oracle9 share the default entry, which the handler maps to Oracle10.
			switch ((current as OracleSyntaxProvider).ServerVersion)
			{
				case OracleServerVersion.Oracle7:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 58032);
					break;
				case OracleServerVersion.Oracle8:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 63094);
					break;
				case OracleServerVersion.Oracle9:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 62593);
					break;
				default:
					this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 59586);
					break;
			}
		}
		else if (current is PostgreSQLSyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 62880);
		}
		else if (current is SQLiteSyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 59972);
		}
		else if (current is SybaseSyntaxProvider)
		{
			// Any version other than SybaseASE selects the entry that the handler maps to
			// SybaseASA.
			if ((current as SybaseSyntaxProvider).ServerVersion == SybaseServerVersion.SybaseASE)
				this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 62594);
			else
				this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 58882);
		}
		else if (current is TeradataSyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 63023);
		}
		else if (current is VistaDBSyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 61109);
		}

		// This is a separate if rather than another else-if, so it runs after the chain and
		// overrides any earlier selection for a provider that is also a GenericSyntaxProvider.
		if (current is GenericSyntaxProvider)
		{
			this.cmbCompat.SelectedItem = ResourceStrings.GetInternedString("", 60512);
		}

		// Without a provider, the case and quote controls keep their empty defaults, while the
		// quote-all box is still set from the builder's generation options.
		if (current != null)
		{
			this.cmbCaseSens.SelectedIndex = (int)(current.IdentCaseSens);
			this.txtQuoteStart.Text = current.QuoteBegin;
			this.txtQuoteEnd.Text = current.QuoteEnd;
		}

		this.chkQuoteAll.Checked = queryBuilder.SQLGenerationOptions.QuoteAllIdentifiers;

		this.cmbCompat.SelectedIndexChanged += new EventHandler(cmbCompat_SelectedIndexChanged);
		this.cmbCaseSens.SelectedIndexChanged += new EventHandler(cmbCaseSens_SelectedIndexChanged);
		this.chkQuoteAll.CheckedChanged += new EventHandler(chkQuoteAll_CheckedChanged);
	}

	/// <summary>
	/// Detaches the three handlers before disposing; removing them with new delegates works because
	/// delegates to the same instance method on the same object compare equal.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		this.cmbCompat.SelectedIndexChanged -= new EventHandler(cmbCompat_SelectedIndexChanged);
		this.cmbCaseSens.SelectedIndexChanged -= new EventHandler(cmbCaseSens_SelectedIndexChanged);
		this.chkQuoteAll.CheckedChanged -= new EventHandler(chkQuoteAll_CheckedChanged);

		if (disposing && components != null)
			components.Dispose();

		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds a new working provider by comparing the selected text with each interned entry
	/// string; versioned entries also set the server version. Afterwards it refreshes the case and
	/// quote controls from the new provider's values and marks the panel modified.
	/// </summary>
	private void cmbCompat_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The as cast yields null when nothing is selected; null matches no entry and reaches the
		// final else.
		string sel = this.cmbCompat.SelectedItem as string;

		if (sel == ResourceStrings.GetInternedString("", 57940))
		{
			fSyntaxProvider = new AutoSyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 59440))
		{
			fSyntaxProvider = new SQL92SyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 59872))
		{
			fSyntaxProvider = new SQL89SyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 58364))
		{
			fSyntaxProvider = new SQL2003SyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 61309))
		{
			fSyntaxProvider = new AdvantageSyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 60836))
		{
			fSyntaxProvider = new FirebirdSyntaxProvider();
			(fSyntaxProvider as FirebirdSyntaxProvider).ServerVersion = FirebirdVersion.Firebird1;
		}
		else if (sel == ResourceStrings.GetInternedString("", 62830))
		{
			fSyntaxProvider = new FirebirdSyntaxProvider();
			(fSyntaxProvider as FirebirdSyntaxProvider).ServerVersion = FirebirdVersion.Firebird1_5;
		}
		else if (sel == ResourceStrings.GetInternedString("", 60950))
		{
			fSyntaxProvider = new FirebirdSyntaxProvider();
			(fSyntaxProvider as FirebirdSyntaxProvider).ServerVersion = FirebirdVersion.Firebird2_5;
		}
		else if (sel == ResourceStrings.GetInternedString("", 59331))
		{
			fSyntaxProvider = new FirebirdSyntaxProvider();
			(fSyntaxProvider as FirebirdSyntaxProvider).ServerVersion = FirebirdVersion.Firebird2;
		}
		else if (sel == ResourceStrings.GetInternedString("", 59587))
		{
			fSyntaxProvider = new DB2SyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 59571))
		{
			fSyntaxProvider = new InformixSyntaxProvider();
			(fSyntaxProvider as InformixSyntaxProvider).ServerVersion = InformixVersion.DS8;
		}
		else if (sel == ResourceStrings.GetInternedString("", 58397))
		{
			fSyntaxProvider = new InformixSyntaxProvider();
			(fSyntaxProvider as InformixSyntaxProvider).ServerVersion = InformixVersion.DS9;
		}
		else if (sel == ResourceStrings.GetInternedString("", 62639))
		{
			fSyntaxProvider = new InformixSyntaxProvider();
			(fSyntaxProvider as InformixSyntaxProvider).ServerVersion = InformixVersion.DS10;
		}
		else if (sel == ResourceStrings.GetInternedString("", 62390))
		{
			fSyntaxProvider = new MSAccessSyntaxProvider();
			(fSyntaxProvider as MSAccessSyntaxProvider).ServerVersion = MSAccessServerVersion.MSJET3;
		}
		else if (sel == ResourceStrings.GetInternedString("", 63651)
			|| sel == ResourceStrings.GetInternedString("", 60935)
			|| sel == ResourceStrings.GetInternedString("", 59059))
		{
			fSyntaxProvider = new MSAccessSyntaxProvider();
			(fSyntaxProvider as MSAccessSyntaxProvider).ServerVersion = MSAccessServerVersion.MSJET4;
		}
		else if (sel == ResourceStrings.GetInternedString("", 63283))
		{
			fSyntaxProvider = new MSSQLSyntaxProvider();
			(fSyntaxProvider as MSSQLSyntaxProvider).ServerVersion = MSSQLServerVersion.MSSQL7;
		}
		else if (sel == ResourceStrings.GetInternedString("", 63684))
		{
			fSyntaxProvider = new MSSQLSyntaxProvider();
			(fSyntaxProvider as MSSQLSyntaxProvider).ServerVersion = MSSQLServerVersion.MSSQL2000;
		}
		else if (sel == ResourceStrings.GetInternedString("", 62305))
		{
			fSyntaxProvider = new MSSQLSyntaxProvider();
			(fSyntaxProvider as MSSQLSyntaxProvider).ServerVersion = MSSQLServerVersion.MSSQL2005;
		}
		else if (sel == ResourceStrings.GetInternedString("", 58788))
		{
			fSyntaxProvider = new MSSQLSyntaxProvider();
			(fSyntaxProvider as MSSQLSyntaxProvider).ServerVersion = MSSQLServerVersion.MSSQL2008;
		}
		else if (sel == ResourceStrings.GetInternedString("", 62517))
		{
			fSyntaxProvider = new MSSQLSyntaxProvider();
			(fSyntaxProvider as MSSQLSyntaxProvider).ServerVersion = MSSQLServerVersion.MSSQL2012;
		}
		else if (sel == ResourceStrings.GetInternedString("", 62782))
		{
			fSyntaxProvider = new MSSQLSyntaxProvider();
			(fSyntaxProvider as MSSQLSyntaxProvider).ServerVersion = MSSQLServerVersion.MSSQL2014;
		}
		else if (sel == ResourceStrings.GetInternedString("", 62216))
		{
			fSyntaxProvider = new MSSQLCESyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 61745))
		{
			fSyntaxProvider = new MySQLSyntaxProvider();
			(fSyntaxProvider as MySQLSyntaxProvider).ServerVersionInt = 39999;
		}
		else if (sel == ResourceStrings.GetInternedString("", 58539))
		{
			fSyntaxProvider = new MySQLSyntaxProvider();
			(fSyntaxProvider as MySQLSyntaxProvider).ServerVersionInt = 40099;
		}
		else if (sel == ResourceStrings.GetInternedString("", 60709))
		{
			fSyntaxProvider = new MySQLSyntaxProvider();
			(fSyntaxProvider as MySQLSyntaxProvider).ServerVersionInt = 49999;
		}
		else if (sel == ResourceStrings.GetInternedString("", 60056))
		{
			fSyntaxProvider = new NetezzaSyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 61857))
		{
			fSyntaxProvider = new MySQLSyntaxProvider();
			(fSyntaxProvider as MySQLSyntaxProvider).ServerVersionInt = 50000;
		}
		else if (sel == ResourceStrings.GetInternedString("", 58032))
		{
			fSyntaxProvider = new OracleSyntaxProvider();
			(fSyntaxProvider as OracleSyntaxProvider).ServerVersion = OracleServerVersion.Oracle7;
		}
		else if (sel == ResourceStrings.GetInternedString("", 63094))
		{
			fSyntaxProvider = new OracleSyntaxProvider();
			(fSyntaxProvider as OracleSyntaxProvider).ServerVersion = OracleServerVersion.Oracle8;
		}
		else if (sel == ResourceStrings.GetInternedString("", 62593))
		{
			fSyntaxProvider = new OracleSyntaxProvider();
			(fSyntaxProvider as OracleSyntaxProvider).ServerVersion = OracleServerVersion.Oracle9;
		}
		else if (sel == ResourceStrings.GetInternedString("", 59586))
		{
			fSyntaxProvider = new OracleSyntaxProvider();
			(fSyntaxProvider as OracleSyntaxProvider).ServerVersion = OracleServerVersion.Oracle10;
		}
		else if (sel == ResourceStrings.GetInternedString("", 62880))
		{
			fSyntaxProvider = new PostgreSQLSyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 59972))
		{
			fSyntaxProvider = new SQLiteSyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 62594))
		{
			fSyntaxProvider = new SybaseSyntaxProvider();
			(fSyntaxProvider as SybaseSyntaxProvider).ServerVersion = SybaseServerVersion.SybaseASE;
		}
		else if (sel == ResourceStrings.GetInternedString("", 58882))
		{
			fSyntaxProvider = new SybaseSyntaxProvider();
			(fSyntaxProvider as SybaseSyntaxProvider).ServerVersion = SybaseServerVersion.SybaseASA;
		}
		else if (sel == ResourceStrings.GetInternedString("", 63023))
		{
			fSyntaxProvider = new TeradataSyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 61109))
		{
			fSyntaxProvider = new VistaDBSyntaxProvider();
		}
		else if (sel == ResourceStrings.GetInternedString("", 60512))
		{
			// Only this entry asks the generic provider to redetect the server from the builder's
			// SQL context; the fallback below creates one without redetection.
			fSyntaxProvider = new GenericSyntaxProvider();
			(fSyntaxProvider as GenericSyntaxProvider).RedetectServer(this.fQueryBuilder.SQLContext);
		}
		else
		{
			fSyntaxProvider = new GenericSyntaxProvider();
		}

		// When the index changes, this assignment fires cmbCaseSens_SelectedIndexChanged, which
		// writes the same value back into the new provider. The quote text boxes are read-only, so
		// the quote characters are shown, not edited.
		this.cmbCaseSens.SelectedIndex = (int)(fSyntaxProvider.IdentCaseSens);
		this.txtQuoteStart.Text = fSyntaxProvider.QuoteBegin;
		this.txtQuoteEnd.Text = fSyntaxProvider.QuoteEnd;
		fModified = true;
	}

	private void cmbCaseSens_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Writes the chosen index into the working provider as IdentCaseSensitivity, then sets the
		// drop-down from the provider's value, so the display shows what the provider holds after
		// the assignment.
		fSyntaxProvider.IdentCaseSens = (IdentCaseSensitivity)this.cmbCaseSens.SelectedIndex;
		this.cmbCaseSens.SelectedIndex = (int)(fSyntaxProvider.IdentCaseSens);
		fModified = true;
	}

	/// <summary>
	/// The checkbox state is read only in ApplyToQueryBuilder; this handler only records that
	/// something changed.
	/// </summary>
	private void chkQuoteAll_CheckedChanged(object sender, EventArgs e)
	{
		fModified = true;
	}

	/// <summary>
	/// Returns at once unless a handler or the IsModified setter has set the flag. Otherwise it
	/// installs the working provider and the quote-all setting on the builder. It reads the old
	/// provider first, so that provider can be disposed after the builder holds the new one.
	/// </summary>
	public void ApplyToQueryBuilder()
	{
		if (!fModified)
			return;

		BaseSyntaxProvider oldSyntaxProvider = fQueryBuilder.SyntaxProvider;
		fQueryBuilder.SyntaxProvider = fSyntaxProvider;
		fQueryBuilder.SQLGenerationOptions.QuoteAllIdentifiers = this.chkQuoteAll.Checked;
		if (oldSyntaxProvider != null)
			oldSyntaxProvider.Dispose();
	}

	/// <summary>
	/// Both drop-downs use DropDownList, so only listed entries can be chosen. The quote text boxes
	/// are read-only, and the information panel starts hidden. Layout is suspended while the
	/// controls are configured and added, and resumed at the end.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SyntaxOptionsPanel));
		this.lnkInfo = new LinkLabel();
		this.lblInfo = new Label();
		this.picInfo = new PictureBox();
		this.pnlInfo = new Panel();
		this.chkQuoteAll = new CheckBox();
		this.lblQuoteEnd = new Label();
		this.txtQuoteEnd = new TextBox();
		this.cmbCompat = new ComboBox();
		this.lblQuoteStart = new Label();
		this.lblCompat = new Label();
		this.lblQuotation = new Label();
		this.cmbCaseSens = new ComboBox();
		this.txtQuoteStart = new TextBox();
		this.lblCaseSens = new Label();
		((ISupportInitialize)(this.picInfo)).BeginInit();
		this.pnlInfo.SuspendLayout();
		this.SuspendLayout();
		// 
		// lnkInfo
		// 
		this.lnkInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.lnkInfo.AutoSize = true;
		this.lnkInfo.Location = new Point(51, 88);
		this.lnkInfo.Name = ResourceStrings.GetInternedString("", 57644);
		this.lnkInfo.Size = new Size(253, 17);
		this.lnkInfo.TabIndex = 2;
		this.lnkInfo.TabStop = true;
		this.lnkInfo.Text = ResourceStrings.GetInternedString("", 62340);
		this.lnkInfo.UseCompatibleTextRendering = true;
		// 
		// lblInfo
		// 
		this.lblInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.lblInfo.Location = new Point(51, 3);
		this.lblInfo.Name = ResourceStrings.GetInternedString("", 59273);
		this.lblInfo.Size = new Size(338, 85);
		this.lblInfo.TabIndex = 1;
		this.lblInfo.Text = resources.GetString(ResourceStrings.GetInternedString("", 63739));
		this.lblInfo.UseCompatibleTextRendering = true;
		// 
		// picInfo
		// 
		this.picInfo.Location = new Point(3, 3);
		this.picInfo.Name = ResourceStrings.GetInternedString("", 61877);
		this.picInfo.Size = new Size(42, 37);
		this.picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
		this.picInfo.TabIndex = 0;
		this.picInfo.TabStop = false;
		// 
		// pnlInfo
		// 
		this.pnlInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.pnlInfo.BackColor = SystemColors.Info;
		this.pnlInfo.BorderStyle = BorderStyle.FixedSingle;
		this.pnlInfo.Controls.Add(this.lnkInfo);
		this.pnlInfo.Controls.Add(this.lblInfo);
		this.pnlInfo.Controls.Add(this.picInfo);
		this.pnlInfo.Location = new Point(3, 146);
		this.pnlInfo.Name = ResourceStrings.GetInternedString("", 62433);
		this.pnlInfo.Size = new Size(394, 113);
		this.pnlInfo.TabIndex = 19;
		this.pnlInfo.Visible = false;
		// 
		// chkQuoteAll
		// 
		this.chkQuoteAll.CheckAlign = ContentAlignment.MiddleRight;
		this.chkQuoteAll.Location = new Point(3, 114);
		this.chkQuoteAll.Name = ResourceStrings.GetInternedString("", 61219);
		this.chkQuoteAll.Size = new Size(212, 21);
		this.chkQuoteAll.TabIndex = 14;
		this.chkQuoteAll.Text = ResourceStrings.GetInternedString("", 60497);
		this.chkQuoteAll.UseCompatibleTextRendering = true;
		this.chkQuoteAll.UseVisualStyleBackColor = true;
		// 
		// lblQuoteEnd
		// 
		this.lblQuoteEnd.Location = new Point(199, 86);
		this.lblQuoteEnd.Name = ResourceStrings.GetInternedString("", 62452);
		this.lblQuoteEnd.Size = new Size(66, 17);
		this.lblQuoteEnd.TabIndex = 13;
		this.lblQuoteEnd.Text = ResourceStrings.GetInternedString("", 61436);
		this.lblQuoteEnd.UseCompatibleTextRendering = true;
		// 
		// txtQuoteEnd
		// 
		this.txtQuoteEnd.Location = new Point(271, 83);
		this.txtQuoteEnd.Name = ResourceStrings.GetInternedString("", 58059);
		this.txtQuoteEnd.ReadOnly = true;
		this.txtQuoteEnd.Size = new Size(70, 20);
		this.txtQuoteEnd.TabIndex = 18;
		// 
		// cmbCompat
		// 
		this.cmbCompat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.cmbCompat.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cmbCompat.FormattingEnabled = true;
		this.cmbCompat.Location = new Point(199, 3);
		this.cmbCompat.Name = ResourceStrings.GetInternedString("", 62103);
		this.cmbCompat.Size = new Size(198, 21);
		this.cmbCompat.TabIndex = 15;
		// 
		// lblQuoteStart
		// 
		this.lblQuoteStart.Location = new Point(199, 60);
		this.lblQuoteStart.Name = ResourceStrings.GetInternedString("", 62120);
		this.lblQuoteStart.Size = new Size(66, 17);
		this.lblQuoteStart.TabIndex = 9;
		this.lblQuoteStart.Text = ResourceStrings.GetInternedString("", 62394);
		this.lblQuoteStart.UseCompatibleTextRendering = true;
		// 
		// lblCompat
		// 
		this.lblCompat.Location = new Point(3, 6);
		this.lblCompat.Name = ResourceStrings.GetInternedString("", 62900);
		this.lblCompat.Size = new Size(190, 17);
		this.lblCompat.TabIndex = 10;
		this.lblCompat.Text = ResourceStrings.GetInternedString("", 61585);
		this.lblCompat.UseCompatibleTextRendering = true;
		// 
		// lblQuotation
		// 
		this.lblQuotation.Location = new Point(3, 60);
		this.lblQuotation.Name = ResourceStrings.GetInternedString("", 62958);
		this.lblQuotation.Size = new Size(190, 17);
		this.lblQuotation.TabIndex = 11;
		this.lblQuotation.Text = ResourceStrings.GetInternedString("", 57533);
		this.lblQuotation.UseCompatibleTextRendering = true;
		// 
		// cmbCaseSens
		// 
		this.cmbCaseSens.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.cmbCaseSens.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cmbCaseSens.DropDownWidth = 300;
		this.cmbCaseSens.FormattingEnabled = true;
		this.cmbCaseSens.Location = new Point(199, 30);
		this.cmbCaseSens.Name = ResourceStrings.GetInternedString("", 61534);
		this.cmbCaseSens.Size = new Size(198, 21);
		this.cmbCaseSens.TabIndex = 16;
		// 
		// txtQuoteStart
		// 
		this.txtQuoteStart.Location = new Point(271, 57);
		this.txtQuoteStart.Name = ResourceStrings.GetInternedString("", 59694);
		this.txtQuoteStart.ReadOnly = true;
		this.txtQuoteStart.Size = new Size(70, 20);
		this.txtQuoteStart.TabIndex = 12;
		// 
		// lblCaseSens
		// 
		this.lblCaseSens.Location = new Point(3, 33);
		this.lblCaseSens.Name = ResourceStrings.GetInternedString("", 58511);
		this.lblCaseSens.Size = new Size(190, 17);
		this.lblCaseSens.TabIndex = 17;
		this.lblCaseSens.Text = ResourceStrings.GetInternedString("", 60676);
		this.lblCaseSens.UseCompatibleTextRendering = true;
		// 
		// SyntaxOptionsPanel
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.pnlInfo);
		this.Controls.Add(this.chkQuoteAll);
		this.Controls.Add(this.lblQuoteEnd);
		this.Controls.Add(this.txtQuoteEnd);
		this.Controls.Add(this.cmbCompat);
		this.Controls.Add(this.lblQuoteStart);
		this.Controls.Add(this.lblCompat);
		this.Controls.Add(this.lblQuotation);
		this.Controls.Add(this.cmbCaseSens);
		this.Controls.Add(this.txtQuoteStart);
		this.Controls.Add(this.lblCaseSens);
		this.Name = ResourceStrings.GetInternedString("", 59286);
		this.Size = new Size(400, 262);
		((ISupportInitialize)(this.picInfo)).EndInit();
		this.pnlInfo.ResumeLayout(false);
		this.pnlInfo.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
}
