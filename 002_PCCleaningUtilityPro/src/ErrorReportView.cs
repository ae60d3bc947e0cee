/*
 * A WinForms user control that gathers scan results from three sources, all fetched from MainForm:
 * a registry tree, a file-errors table and a cookie-errors table. It merges them into one
 * DataTable and shows it in a Krypton grid. LoadReport reads per-category caps from decrypted XML
 * files into fields and creates the table's seven columns. It then runs loadWorker and pumps
 * messages until the worker finishes, and only then binds the grid. The worker adds registry rows
 * first, then file rows, then cookie rows, stopping once more than 500 rows are counted and
 * skipping rows of a category past its cap. Save writes the description, location and data cells
 * of every grid row to a text file, and Close hides the view and disposes the table once a report
 * is loaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;
using Papirkurv;

public sealed class ErrorReportView : UserControl
{
    #region Declarations
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridView errorsGrid;
    private ComponentFactory.Krypton.Toolkit.KryptonCheckBox optionCheckBox;
    private SaveFileDialog saveFileDialog;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel titleLabel;
    /// <summary>
    /// Only DoWork is wired, in InitializeComponent, and there is no completion handler, so
    /// LoadReport learns that the worker is done by polling IsBusy.
    /// </summary>
    public System.ComponentModel.BackgroundWorker loadWorker;
    private ComponentFactory.Krypton.Toolkit.KryptonPalette gridPalette;
    public ActionButton2 saveButton;
    public ActionButton2 closeButton;
    /// <summary>
    /// The seven grid columns, in the order InitializeComponent adds them. OnSaveClick reads cells
    /// 4, 5 and 6 by index (description, key, data), so inserting or reordering columns in that
    /// list changes what gets saved; dragging columns at runtime changes only their display order.
    /// </summary>
    private DataGridViewTextBoxColumn rowWeightColumn;
    private DataGridViewTextBoxColumn colWeightColumn;
    private DataGridViewImageColumn imageColumn;
    private DataGridViewTextBoxColumn problemColumn;
    private DataGridViewTextBoxColumn descriptionColumn;
    private DataGridViewTextBoxColumn keyColumn;
    private DataGridViewTextBoxColumn dataColumn;

    private DrvoUzor registryTree;
    /// <summary>
    /// Created fresh by each LoadReport and filled by the worker on a background thread. It is
    /// bound to the grid only after the worker has finished, and CloseReport clears and disposes
    /// it.
    /// </summary>
    private DataTable reportTable;
    private DataTable fileErrorsTable;
    private DataTable cookieErrorsTable;
    /// <summary>
    /// Cap on registry rows. It is 0 when the registry errors file is missing or unreadable, and
    /// then the worker adds no registry rows, because the first child already gives i = 1 &gt; 0.
    /// </summary>
    private int registryLimit;
    /// <summary>
    /// Overwritten by each of the three file group readers, each of which decrypts the file errors
    /// file again on its own.
    /// </summary>
    private DataTable fileErrorsSummary;
    private int fileErrorsTotal;
    /// <summary>
    /// Per-category caps read by the worker. Each reader sets its field directly, so these keep
    /// whatever the readers managed to read even when ReadFileErrorLimits falls back to zeros for
    /// its out values.
    /// </summary>
    private int fileGroup1Limit;
    private int fileGroup2Limit;
    private int fileGroup3Limit;
    private DataTable cookieErrorsSummary;
    private int cookieErrorsTotal;
    /// <summary>
    /// Copied in LoadReport from ReadCookieErrorLimits' out values chrome, firefox and edgeIe, in
    /// that order; the worker uses them to cap the three cookie types.
    /// </summary>
    private int cookieGroup1Limit;
    private int cookieGroup2Limit;
    private int cookieGroup3Limit;
    private IContainer components = null;
    #endregion

    public ErrorReportView()
    {
        // Texts and dialog settings below run after InitializeComponent, so where both set the
        // same property, the values set here are the ones in effect; the dialog's DefaultExt and
        // Filter come from different string entries than there.
        InitializeComponent();
        saveButton.Text = TextResources.SaveText();
        closeButton.Text = TextResources.CloseText();
        this.optionCheckBox.Text = TextResources.SelectAllCheckText();
        this.saveFileDialog.Title = TextResources.SaveScanReportText();
        this.titleLabel.Text = TextResources.ScanDetailsText();
        this.colWeightColumn.HeaderText = TextResources.NumberColumnText();
        this.problemColumn.HeaderText = TextResources.ProblemColumnText();
        this.descriptionColumn.HeaderText = TextResources.CategoryColumnText();
        this.keyColumn.HeaderText = TextResources.LocationColumnText();
        this.dataColumn.HeaderText = TextResources.DataColumnText();
        // The select-all check box ends up hidden, disabled and unchecked.
        this.optionCheckBox.Checked = this.optionCheckBox.Visible = this.optionCheckBox.Enabled = false;
        this.saveFileDialog.DefaultExt = StringTable.ul(1015234855);
        this.saveFileDialog.FileName = StringTable.ul(1015234861);
        this.saveFileDialog.Filter = StringTable.ul(1015235038);
        this.saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        string _culture = Mutual.MyCultureInfo();
        // For two specific culture values, the save button gets a 7-point bold font instead of the
        // 10-point one set in InitializeComponent.
        if (_culture == StringTable.ul(1015278814) || _culture == StringTable.ul(1015262147))
        {
            saveButton.Font = new System.Drawing.Font(StringTable.ul(1015269184), 7.0F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        }
    }

    /// <summary>
    /// WS_EX_COMPOSITED makes Windows paint this control and its children together with double
    /// buffering, which cuts flicker while the grid redraws.
    /// </summary>
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= 0x02000000;  // turn on WS_EX_COMPOSITED
            return cp;
        }
    }

    public MainForm HostForm { private get; set; }

    /// <summary>
    /// Blocks its caller until the worker has filled reportTable, yet keeps the window responsive
    /// by pumping the current thread's messages, so it belongs on the UI thread. All limits and
    /// source tables are read before the worker starts, because the worker reads those fields
    /// without locking. Exceptions from the MainForm readers or from ReadCookieErrorLimits'
    /// decryption reach the caller; the finally only restores the cursor.
    /// </summary>
    public void LoadReport()
    {
        try
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            reportTable = new System.Data.DataTable(StringTable.ul(1015260192));
            registryTree = MainForm.BuildRegistryTree();
            this.fileErrorsTable = MainForm.ReadFileErrorsData();
            this.cookieErrorsTable = MainForm.ReadCookieErrors();
            registryLimit = ReadRegistryLimit();

            int fileGroup1, fileGroup2, fileGroup3;
            // The out values are either all read or all zero, and they only feed fileErrorsTotal;
            // the worker uses the fileGroupNLimit fields, which the readers set themselves.
            this.ReadFileErrorLimits(out fileGroup1, out fileGroup2, out fileGroup3);
            this.fileErrorsTotal = fileGroup1 + fileGroup2 + fileGroup3;

            int chromeCookies, firefoxCookies, edgeIeCookies, cookieTotal;
            this.ReadCookieErrorLimits(out chromeCookies, out firefoxCookies, out edgeIeCookies, out cookieTotal);
            this.cookieGroup1Limit = chromeCookies;
            this.cookieGroup2Limit = firefoxCookies;
            this.cookieGroup3Limit = edgeIeCookies;
            this.cookieErrorsTotal = cookieTotal;

            // These names match the DataPropertyName of the grid columns in InitializeComponent,
            // which is how the final binding maps table columns to grid columns. The two Int32
            // columns feed the hidden numbering columns and the Image column holds the row icon.
            this.reportTable.Columns.Add(StringTable.ul(1015235061), typeof(Int32));
            this.reportTable.Columns.Add(StringTable.ul(1015235043), typeof(Int32));
            this.reportTable.Columns.Add(StringTable.ul(1015235055), typeof(Image));
            this.reportTable.Columns.Add(StringTable.ul(1015279814), typeof(String));
            this.reportTable.Columns.Add(StringTable.ul(1015279828), typeof(String));
            this.reportTable.Columns.Add(StringTable.ul(1015279856), typeof(String));
            this.reportTable.Columns.Add(StringTable.ul(1015234971), typeof(String));

            // RunWorkerAsync throws if the worker is still busy, so another LoadReport can start
            // only after this one's wait loop has ended.
            this.loadWorker.RunWorkerAsync();
            System.Threading.Thread.Sleep(100);

            // Polls every 50 ms. DoEvents lets paint and input messages run in the meantime, so
            // handlers such as Save or Close can run before the table is bound.
            do
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            while (this.loadWorker.IsBusy);

            // Bound here, on the UI thread and after the worker is done, so the grid never sees
            // rows being added from the background thread.
            this.errorsGrid.DataSource = reportTable;

        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

    }


    /// <summary>
    /// Reads one integer from the first row of the first table in the decrypted registry errors
    /// file, storing it in registryLimit and also returning it. A missing file gives 0; any
    /// decryption, lookup or conversion failure is logged and also gives 0.
    /// </summary>
    int ReadRegistryLimit()
    {
        int value = 0;
        if (File.Exists(Mutual.XmlRegistryErrorsPath))
        {
            try
            {
                DataSet _dataSet = Mutual.DecryptFile(Mutual.XmlRegistryErrorsPath);
                DataTable _tableRegistryErrors = _dataSet.Tables[00];
                value = registryLimit = Convert.ToInt32(_tableRegistryErrors.Rows[00][StringTable.ul(1015255157)]);
            }
            catch (Exception ex)
            {

                Logger.WriteErrorLog(ex.StackTrace);

                value = 0;
            }
        }

        return value;
    }

    /// <summary>
    /// Group 1 and group 2 readers return 0 on their own errors, but group 3 rethrows. That lands
    /// in this catch, and all three outs become 0 even if the first two were read.
    /// </summary>
    void ReadFileErrorLimits(out int group1, out int group2, out int group3)
    {
        if (File.Exists(Mutual.XmlFileErrorsPath))
        {
            try
            {
                group1 = this.ReadFileGroup1Limit();
                group2 = this.ReadFileGroup2Limit();
                group3 = this.ReadFileGroup3Limit();
                return;
            }
            catch (Exception ex)
            {

                Logger.WriteErrorLog(ex.StackTrace);
            }
        }

        group1 = 00;
        group2 = 00;
        group3 = 00;
    }

    /// <summary>
    /// Reads three cookie caps from the first row of the same decrypted file used for the file
    /// limits and returns their sum as total; for example, 10, 5 and 3 give 18. Decryption is
    /// outside the try, so its failure reaches LoadReport, while a missing column or bad value is
    /// logged and gives all zeros.
    /// </summary>
    void ReadCookieErrorLimits(out int chrome, out int firefox, out int edgeIe, out int total)
    {
        if (File.Exists(Mutual.XmlFileErrorsPath))
        {
            using (DataSet _dataSet = Mutual.DecryptFile(Mutual.XmlFileErrorsPath))
            {
                cookieErrorsSummary = _dataSet.Tables[0];
            }

            try
            {
                chrome = System.Convert.ToInt32(this.cookieErrorsSummary.Rows[0][StringTable.ul(1015256014)]);
                firefox = System.Convert.ToInt32(this.cookieErrorsSummary.Rows[0][StringTable.ul(1015256033)]);
                edgeIe = System.Convert.ToInt32(this.cookieErrorsSummary.Rows[0][StringTable.ul(1015255963)]);
                total = chrome + firefox + edgeIe;
                return;
            }
            catch (Exception ex)
            {

                Logger.WriteErrorLog(ex.StackTrace);
            }
        }

        chrome = 00;
        firefox = 00;
        edgeIe = 00;
        total = 00;
    }

    /// <summary>
    /// On success, stores one column's value in fileGroup1Limit and returns it. On failure, it logs
    /// the error and returns 0, and the field keeps its previous value.
    /// </summary>
    int ReadFileGroup1Limit()
    {
        int value;

        try
        {
            using (DataSet _dataSet = Mutual.DecryptFile(Mutual.XmlFileErrorsPath))
            {
                this.fileErrorsSummary = _dataSet.Tables[00];
            }

            this.fileGroup1Limit = System.Convert.ToInt32(this.fileErrorsSummary.Rows[00][StringTable.ul(1015255922)]);
            value = this.fileGroup1Limit;
        }
        catch (Exception ex)
        {

            Logger.WriteErrorLog(ex.StackTrace);

            value = 00;
        }

        return (value);
    }

    /// <summary>
    /// Sum of two columns. If the second conversion fails, fileGroup2Limit keeps the first value
    /// while 0 is returned.
    /// </summary>
    int ReadFileGroup2Limit()
    {
        int value;

        try
        {
            using (DataSet _dataSet = Mutual.DecryptFile(Mutual.XmlFileErrorsPath))
            {
                this.fileErrorsSummary = _dataSet.Tables[00];
            }

            this.fileGroup2Limit = System.Convert.ToInt32(this.fileErrorsSummary.Rows[00][StringTable.ul(1015255907)]);
            this.fileGroup2Limit += System.Convert.ToInt32(this.fileErrorsSummary.Rows[00][StringTable.ul(1015255826)]);
            value = this.fileGroup2Limit;
        }
        catch (Exception ex)
        {

            Logger.WriteErrorLog(ex.StackTrace);

            value = 00;
        }

        return (value);
    }

    /// <summary>
    /// Sum of four columns accumulated in fileGroup3Limit. This reader prints and rethrows,
    /// preserving the stack, so ReadFileErrorLimits handles its failure.
    /// </summary>
    int ReadFileGroup3Limit()
    {
        try
        {
            using (DataSet _dataSet = Mutual.DecryptFile(Mutual.XmlFileErrorsPath))
            {
                this.fileErrorsSummary = _dataSet.Tables[0];
            }

            this.fileGroup3Limit = System.Convert.ToInt32(this.fileErrorsSummary.Rows[0][StringTable.ul(1015255814)]);

            this.fileGroup3Limit += System.Convert.ToInt32(this.fileErrorsSummary.Rows[0][StringTable.ul(1015255867)]);

            this.fileGroup3Limit += System.Convert.ToInt32(this.fileErrorsSummary.Rows[0][StringTable.ul(1015255848)]);

            this.fileGroup3Limit += System.Convert.ToInt32(this.fileErrorsSummary.Rows[0][StringTable.ul(1015256031)]);
            return this.fileGroup3Limit;
        }
        catch (Exception ex)
        {
            System.Console.WriteLine(ex);
            throw;
        }
    }

    /// <summary>
    /// return type: DrvoUzor
    /// </summary>
    public DrvoUzor GetRegistryTree()
    {
        return this.registryTree;
    }

    void SetRegistryTree(DrvoUzor _registryTree)
    {
        this.registryTree = _registryTree;
    }

    /// <summary>
    /// Runs on a pool thread and writes only to reportTable, which is not yet bound. Later sections
    /// count the rows of earlier ones toward the 500 cap: file rows stop once registryRows plus the
    /// file counters exceed 500, and cookie rows stop once the three totals do.
    /// </summary>
    void OnLoadWorkerDoWork(object sender, DoWorkEventArgs e)
    {
        int registryRows = 0;
        int fileRows = 0;

        this.reportTable.Rows.Clear();

        // i and registryRows rise together, once per child and before the checks, so the child
        // that pushes them past a cap is not added. Example: with registryLimit 3 and a first node
        // of 5 children, children 1 to 3 are added. The fourth makes i = 4 > 3, which ends the
        // inner loop, and the outer check 4 > 3 ends the outer loop, leaving registryRows at 4
        // with 3 rows added.
        if (!(this.registryTree == null))
        {
            int i = 00;

            for (int i2 = 00; i2 < this.registryTree.Nodes.Count; i2++)
            {
                Brka _child0 = this.registryTree.Nodes[i2] as Brka;
                foreach (Brka _child1 in _child0.Nodes)
                {
                    i++;
                    registryRows += 1;

                    if (registryRows > 500 || i > registryLimit)
                    {
                        break;
                    }

                    DataRow _row = reportTable.NewRow();
                    // The first column gets the running 1-based count and the second gets the
                    // parent node's index; both grid columns are hidden.
                    _row[StringTable.ul(1015235061)] = registryRows;
                    _row[StringTable.ul(1015235043)] = i2;
                    _row[StringTable.ul(1015279814)] = _child1.Problem;
                    _row[StringTable.ul(1015235055)] = ImageResources.ReportRowIcon();
                    // All registry rows share one description: the system text passed through the
                    // same Regex.Replace that DescribeErrorType applies. The location is formatted
                    // from the base key and sub key.
                    _row[StringTable.ul(1015279828)] = Regex.Replace(TextResources.SystemText(), StringTable.ul(1015234944), StringTable.ul(1015281961));
                    _row[StringTable.ul(1015279856)] = string.Format(StringTable.ul(1015279434), _child1.baseRegKey, _child1.subRegKey);
                    _row[StringTable.ul(1015234971)] = _child1.Data;
                    reportTable.Rows.Add(_row);
                }
                if (registryRows > 500 || registryRows > registryLimit)
                    break;
            }
        }

        if (!(fileErrorsTable == null))
        {
            int fileGroup1Rows = 00;
            int fileGroup2Rows = 00;
            int fileGroup3Rows = 00;

            // Each category counter rises while it has not exceeded its cap, and the row is
            // skipped once it has, so at most cap rows of a category are added. Example: with
            // fileGroup1Limit 2, the first two rows of that type are added, the third raises the
            // counter to 3 and is skipped, and later ones are skipped without counting. A cap of 0
            // adds none, and a type in no group is added uncounted with an empty description.
            foreach (DataRow _dataRow in this.fileErrorsTable.Rows)
            {

                fileRows = fileGroup1Rows + fileGroup2Rows + fileGroup3Rows;
                int sumRows = registryRows + fileRows;

                if (sumRows > 500)
                    break;

                object _valueData = null;
                DataRow _DataRow = reportTable.NewRow();
                // Every file and cookie row gets registryRows in the first column and nothing in
                // the second or data columns.
                _DataRow[StringTable.ul(1015235061)] = registryRows;
                _DataRow[StringTable.ul(1015235055)] = ImageResources.ReportRowIcon();
                _valueData = _dataRow[StringTable.ul(1015280367)];
                _DataRow[StringTable.ul(1015279828)] = DescribeErrorType(_valueData);
                _DataRow[StringTable.ul(1015279856)] = _dataRow[StringTable.ul(1015280382)];

                if (_valueData.Equals(StringTable.ul(1015280281)) && !(fileGroup1Rows > this.fileGroup1Limit))
                {
                    fileGroup1Rows += 1;
                }
                if ((_valueData.Equals(StringTable.ul(1015280267)) || _valueData.Equals(StringTable.ul(1015280315))) && !(fileGroup2Rows > this.fileGroup2Limit))
                {
                    fileGroup2Rows += 1;
                }
                if ((_valueData.Equals(StringTable.ul(1015280296)) || _valueData.Equals(StringTable.ul(1015280478)) || _valueData.Equals(StringTable.ul(1015280460)) || _valueData.Equals(StringTable.ul(1015280508))) && !(fileGroup3Rows > this.fileGroup3Limit))
                {
                    fileGroup3Rows += 1;
                }
                // Empty body instead of continue; nothing follows in the loop body, so the row is
                // still not added.
                if (_valueData.Equals(StringTable.ul(1015280281)) && fileGroup1Rows > this.fileGroup1Limit)
                {
                }
                else
                {
                    if ((_valueData.Equals(StringTable.ul(1015280267)) || _valueData.Equals(StringTable.ul(1015280315))) && fileGroup2Rows > this.fileGroup2Limit)
                    {
                        continue;
                    }
                    else
                    {
                        if ((_valueData.Equals(StringTable.ul(1015280296)) || _valueData.Equals(StringTable.ul(1015280478)) || _valueData.Equals(StringTable.ul(1015280460)) || _valueData.Equals(StringTable.ul(1015280508))) && fileGroup3Rows > this.fileGroup3Limit)
                        {
                            continue;
                        }
                        else
                        {
                            reportTable.Rows.Add(_DataRow);
                        }
                    }
                }
            }
        }

        if (!(this.cookieErrorsTable == null))
        {
            // Same counting and skipping as the file section, using the three cookie caps; for
            // example, cookieGroup2Limit 0 adds no rows of the second cookie type.
            int chromeRows = 00;
            int firefoxRows = 00;
            int edgeIeRows = 00;

            foreach (DataRow _datarow2 in this.cookieErrorsTable.Rows)
            {

                int cookieRows = chromeRows + firefoxRows + edgeIeRows;
                int totalRows = registryRows + fileRows + cookieRows;
                if (totalRows > 500)
                    break;
                object _valueData = null;
                DataRow _DataRow = reportTable.NewRow();
                _DataRow[StringTable.ul(1015235061)] = registryRows;
                _DataRow[StringTable.ul(1015235055)] = ImageResources.ReportRowIcon();
                _valueData = _datarow2[StringTable.ul(1015280367)];
                _DataRow[StringTable.ul(1015279828)] = DescribeErrorType(_valueData);
                // Cookie rows take their location from a different source column than file rows
                // do.
                _DataRow[StringTable.ul(1015279856)] = _datarow2[StringTable.ul(1015280433)];

                if (_valueData.Equals(StringTable.ul(1015280492)) && !(chromeRows > this.cookieGroup1Limit))
                {
                    chromeRows += 1;
                }
                if (_valueData.Equals(StringTable.ul(1015280590)) && !(firefoxRows > this.cookieGroup2Limit))
                {
                    firefoxRows += 1;
                }
                if (_valueData.Equals(StringTable.ul(1015280609)) && !(edgeIeRows > this.cookieGroup3Limit))
                {
                    edgeIeRows += 1;
                }
                if (_valueData.Equals(StringTable.ul(1015280492)) && chromeRows > this.cookieGroup1Limit)
                {
                }
                else
                {
                    if (_valueData.Equals(StringTable.ul(1015280590)) && firefoxRows > this.cookieGroup2Limit)
                    {
                        continue;
                    }
                    else
                    {
                        if (_valueData.Equals(StringTable.ul(1015280609)) && edgeIeRows > this.cookieGroup3Limit)
                        {
                            continue;
                        }
                        else
                        {
                            reportTable.Rows.Add(_DataRow);
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// returns the description text shown for an error type
    /// </summary>
    /// <param name="_Data"></param>
    /// <returns>description</returns>
    object DescribeErrorType(object _Data)
    {
        // Matches the type groups the worker counts: one type for file group 1, two for group 2,
        // four for group 3, and one for each of the three cookie types. Every result goes through
        // the same Regex.Replace. Cookie texts fill one format string with a browser name and the
        // cookies text, and the Edge/IE name is first joined by a second format. Any other value,
        // including a non-string one, gives an empty string.
        if (_Data.Equals(StringTable.ul(1015280281)))
        {
            return Regex.Replace(TextResources.RecycleBinText(), StringTable.ul(1015234944), StringTable.ul(1015281961));
        }
        else
        {
            if (_Data.Equals(StringTable.ul(1015280267)) || _Data.Equals(StringTable.ul(1015280315)))
            {
                return Regex.Replace(TextResources.TemporaryFilesText(), StringTable.ul(1015234944), StringTable.ul(1015281961));
            }
            else
            {
                if (_Data.Equals(StringTable.ul(1015280296)) || _Data.Equals(StringTable.ul(1015280478)) || _Data.Equals(StringTable.ul(1015280460)) || _Data.Equals(StringTable.ul(1015280508)))
                {
                    return Regex.Replace(TextResources.WindowsLogsAndCachesText(), StringTable.ul(1015234944), StringTable.ul(1015281961));
                }
                else
                {
                    if (_Data.Equals(StringTable.ul(1015280492)))
                    {
                        return Regex.Replace(string.Format(
                                StringTable.ul(1015278010),
                                TextResources.GoogleChromeText(),
                                TextResources.CookiesText()),
                            StringTable.ul(1015234944), StringTable.ul(1015281961));
                    }
                    else
                    {
                        if (_Data.Equals(StringTable.ul(1015280590)))
                        {
                            return Regex.Replace(string.Format(
                                    StringTable.ul(1015278010),
                                    TextResources.MozillaFirefoxText(),
                                    TextResources.CookiesText()),
                                StringTable.ul(1015234944), StringTable.ul(1015281961));
                        }
                        else
                        {
                            if (_Data.Equals(StringTable.ul(1015280609)))
                            {
                                return Regex.Replace(string.Format(
                                    StringTable.ul(1015278010),
                                    string.Format(
                                        StringTable.ul(1015281902),
                                        TextResources.MicrosoftEdgeText(),
                                        TextResources.InternetExplorerText()),
                                    TextResources.CookiesText()), StringTable.ul(1015234944), StringTable.ul(1015281961));
                            }
                            else
                            {
                                return (string.Empty);
                            }
                        }
                    }
                }
            }
        }
    }

    void OnCloseClick(object sender, System.EventArgs e)
    {
        CloseReport();
    }

    /// <summary>
    /// This is implementation to close form
    /// </summary>
    public void CloseReport()
    {
        // Commits any pending cell edit first, and returns at once if no report was ever loaded.
        // Otherwise it hides the view, empties and disposes the table, then forces a full
        // collection and waits for finalizers; the next LoadReport builds a new table.
        this.errorsGrid.EndEdit();

        if (this.reportTable == null)
        {
            return;
        }

        this.Visible = false;
        this.reportTable.Clear();
        this.reportTable.Dispose();
        GC.Collect();
        GC.WaitForPendingFinalizers();
    }

    void OnSaveClick(object sender, EventArgs e)
    {
        if (!(this.saveFileDialog.ShowDialog() == DialogResult.OK)) {
            return;
        }
        else {
            try
            {
                // Writes one line per grid row. _key holds cell 4 (description) and _app holds
                // cell 5 (location). The data part, with its own prefix, is appended only when the
                // data text is non-empty, so such a line ends right after the separator that
                // follows the location.
                using (System.IO.StreamWriter _f = new System.IO.StreamWriter(this.saveFileDialog.FileName))
                {
                    int _num = this.errorsGrid.Rows.Count;

                    for (int i = 0; i < _num; i++)
                    {
                        string _key = errorsGrid.Rows[i].Cells[4].Value.ToString();
                        string _app = errorsGrid.Rows[i].Cells[5].Value.ToString();
                        string _data = errorsGrid.Rows[i].Cells[6].Value.ToString();
                        string _dataPart;
                        if (!string.IsNullOrEmpty(_data))
                            _dataPart = StringTable.ul(1015234993) + _data;
                        else
                            _dataPart = string.Empty;
                        _f.WriteLine(StringTable.ul(1015235004) + _key + StringTable.ul(1015238231) + _app + StringTable.ul(1015238218) + _dataPart);
                    }
                }

            }
            catch (System.Exception _ex)
            {
                // A null cell value, an invalid path or a write failure is logged and shown in a
                // message box; lines already written stay in the file, which the using block has
                // closed.
                Setup.Logger.WriteErrorLog(_ex.StackTrace);
                MessageBox.Show("An unexpected error occurred: " + _ex.Message);
            }
            return;
        }
    }

    protected override void Dispose(bool disposing)
    {
        // The components container owns gridPalette; child controls are disposed by the base class
        // through the Controls collection.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls; the constructor later overrides several texts and dialog settings. Grid
    /// columns are added in the order that fixes the cell indices OnSaveClick reads, each bound to
    /// a reportTable column by DataPropertyName, and the two numbering columns and the problem
    /// column are hidden. The worker's DoWork and both button clicks are wired here.
    /// </summary>
    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        this.errorsGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
        this.gridPalette = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
        this.optionCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
        this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        this.titleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.loadWorker = new System.ComponentModel.BackgroundWorker();
        this.closeButton = new ActionButton2();
        this.saveButton = new ActionButton2();
        this.rowWeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colWeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.imageColumn = new System.Windows.Forms.DataGridViewImageColumn();
        this.problemColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.keyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.errorsGrid)).BeginInit();
        this.SuspendLayout();
        // 
        // errorsGrid
        // 
        this.errorsGrid.AllowUserToAddRows = false;
        this.errorsGrid.AllowUserToDeleteRows = false;
        this.errorsGrid.AllowUserToOrderColumns = true;
        this.errorsGrid.AllowUserToResizeRows = false;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
        this.errorsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
        this.errorsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
        this.errorsGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        this.errorsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.errorsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rowWeightColumn,
            this.colWeightColumn,
            this.imageColumn,
            this.problemColumn,
            this.descriptionColumn,
            this.keyColumn,
            this.dataColumn});
        this.errorsGrid.Location = new System.Drawing.Point(0, 47);
        this.errorsGrid.MultiSelect = false;
        this.errorsGrid.Name = StringTable.ul(1015238258);
        this.errorsGrid.Palette = this.gridPalette;
        this.errorsGrid.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparklePurple;
        this.errorsGrid.RowHeadersVisible = false;
        this.errorsGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
        this.errorsGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Navy;
        this.errorsGrid.Size = new System.Drawing.Size(630, 330);
        this.errorsGrid.TabIndex = 0;
        // 
        // gridPalette
        // 
        this.gridPalette.BasePaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        this.gridPalette.BaseRenderMode = ComponentFactory.Krypton.Toolkit.RendererMode.Professional;
        this.gridPalette.Images.CheckBox.CheckedDisabled = ImageResources.bfm();
        this.gridPalette.Images.CheckBox.CheckedNormal = ImageResources.bfl();
        this.gridPalette.Images.CheckBox.CheckedPressed = ImageResources.bfl();
        this.gridPalette.Images.CheckBox.CheckedTracking = ImageResources.bfl();
        this.gridPalette.Images.CheckBox.UncheckedDisabled = ImageResources.bfo();
        this.gridPalette.Images.CheckBox.UncheckedNormal = ImageResources.bfn();
        this.gridPalette.Images.CheckBox.UncheckedPressed = ImageResources.bfn();
        this.gridPalette.Images.CheckBox.UncheckedTracking = ImageResources.bfn();
        // 
        // optionCheckBox
        // 
        this.optionCheckBox.Images.CheckedNormal = ImageResources.bfl();
        this.optionCheckBox.Images.CheckedPressed = ImageResources.bfl();
        this.optionCheckBox.Images.CheckedTracking = ImageResources.bfl();
        this.optionCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        this.optionCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        this.optionCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        this.optionCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
        this.optionCheckBox.Location = new System.Drawing.Point(28, 392);
        this.optionCheckBox.Name = StringTable.ul(1015238242);
        this.optionCheckBox.Size = new System.Drawing.Size(82, 19);
        this.optionCheckBox.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
        this.optionCheckBox.StateCommon.ShortText.Font = new System.Drawing.Font(StringTable.ul(1015278430), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.optionCheckBox.TabIndex = 15;
        this.optionCheckBox.Text = TextResources.SelectAllCheckText();
        this.optionCheckBox.Values.Text = TextResources.SelectAllCheckText();
        // 
        // saveFileDialog
        // 
        this.saveFileDialog.DefaultExt = StringTable.ul(1015238161);
        this.saveFileDialog.FileName = StringTable.ul(1015234861);
        this.saveFileDialog.Filter = StringTable.ul(1015238175);
        this.saveFileDialog.Title = TextResources.SaveScanReportText();
        // 
        // titleLabel
        // 
        this.titleLabel.Location = new System.Drawing.Point(-2, 3);
        this.titleLabel.Name = StringTable.ul(1015264662);
        this.titleLabel.Size = new System.Drawing.Size(215, 32);
        this.titleLabel.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
        this.titleLabel.StateCommon.ShortText.Font = new System.Drawing.Font(StringTable.ul(1015269184), 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.titleLabel.TabIndex = 50;
        this.titleLabel.Values.Text = TextResources.ScanDetailsText();
        // 
        // loadWorker
        // 
        this.loadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnLoadWorkerDoWork);
        // 
        // closeButton
        // 
        this.closeButton.BackColor = System.Drawing.Color.Transparent;
        this.closeButton.Font = new System.Drawing.Font(StringTable.ul(1015269184), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.closeButton.IsBackgroundImageEnable = false;
        this.closeButton.Location = new System.Drawing.Point(480, 392);
        this.closeButton.Name = StringTable.ul(1015238201);
        this.closeButton.IsBackgroundImageSelect = false;
        this.closeButton.Size = new System.Drawing.Size(136, 31);
        this.closeButton.TabIndex = 52;
        this.closeButton.SetTextColor(System.Drawing.Color.White);
        this.closeButton.AddClickHandler(new System.EventHandler(this.OnCloseClick));
        // 
        // saveButton
        // 
        this.saveButton.BackColor = System.Drawing.Color.Transparent;
        this.saveButton.Font = new System.Drawing.Font(StringTable.ul(1015269184), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.saveButton.IsBackgroundImageEnable = false;
        this.saveButton.Location = new System.Drawing.Point(337, 392);
        this.saveButton.Name = StringTable.ul(1015238187);
        this.saveButton.IsBackgroundImageSelect = false;
        this.saveButton.Size = new System.Drawing.Size(136, 31);
        this.saveButton.TabIndex = 51;
        this.saveButton.SetTextColor(System.Drawing.Color.White);
        this.saveButton.AddClickHandler(new System.EventHandler(this.OnSaveClick));
        // 
        // rowWeightColumn
        // 
        this.rowWeightColumn.DataPropertyName = StringTable.ul(1015235061);
        this.rowWeightColumn.HeaderText = StringTable.ul(1015238356);
        this.rowWeightColumn.Name = StringTable.ul(1015238338);
        this.rowWeightColumn.Visible = false;
        this.rowWeightColumn.Width = 35;
        // 
        // colWeightColumn
        // 
        this.colWeightColumn.DataPropertyName = StringTable.ul(1015235043);
        this.colWeightColumn.HeaderText = TextResources.NumberColumnText();
        this.colWeightColumn.Name = StringTable.ul(1015238349);
        this.colWeightColumn.Visible = false;
        this.colWeightColumn.Width = 46;
        // 
        // imageColumn
        // 
        this.imageColumn.DataPropertyName = StringTable.ul(1015235055);
        this.imageColumn.FillWeight = 50F;
        this.imageColumn.HeaderText = string.Empty;
        this.imageColumn.Name = StringTable.ul(1015238399);
        this.imageColumn.Width = 7;
        // 
        // problemColumn
        // 
        this.problemColumn.DataPropertyName = StringTable.ul(1015279814);
        this.problemColumn.FillWeight = 50F;
        this.problemColumn.HeaderText = TextResources.ProblemColumnText();
        this.problemColumn.Name = StringTable.ul(1015238376);
        this.problemColumn.Visible = false;
        this.problemColumn.Width = 62;
        // 
        // descriptionColumn
        // 
        this.descriptionColumn.DataPropertyName = StringTable.ul(1015279828);
        this.descriptionColumn.HeaderText = StringTable.ul(1015238300);
        this.descriptionColumn.MinimumWidth = 120;
        this.descriptionColumn.Name = StringTable.ul(1015238286);
        this.descriptionColumn.ReadOnly = true;
        this.descriptionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.descriptionColumn.Width = 120;
        // 
        // keyColumn
        // 
        this.keyColumn.DataPropertyName = StringTable.ul(1015279856);
        this.keyColumn.HeaderText = StringTable.ul(1015238307);
        this.keyColumn.MinimumWidth = 500;
        this.keyColumn.Name = StringTable.ul(1015238481);
        this.keyColumn.ReadOnly = true;
        this.keyColumn.Width = 500;
        // 
        // dataColumn
        // 
        this.dataColumn.DataPropertyName = StringTable.ul(1015234971);
        this.dataColumn.HeaderText = TextResources.DataColumnText();
        this.dataColumn.Name = StringTable.ul(1015238464);
        this.dataColumn.ReadOnly = true;
        this.dataColumn.Width = 60;
        // 
        // ErrorReportView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.optionCheckBox);
        this.Controls.Add(this.errorsGrid);
        this.DoubleBuffered = true;
        this.Name = StringTable.ul(1015238514);
        this.Size = new System.Drawing.Size(630, 440);
        ((System.ComponentModel.ISupportInitialize)(this.errorsGrid)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private delegate void RowCountCallback(int count);
}
