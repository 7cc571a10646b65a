namespace IxsaTia
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using System.IO;
	using NPOI.SS.UserModel;
	using NPOI.XSSF.UserModel;
	using System.Data.Odbc;
	using NPOI.HSSF.UserModel;

	/// <summary>
	/// 批量计算的窗口。
	/// </summary>
	public partial class FormMultiCalcNew : Form
	{
		/// <summary>
		/// 表示进行批量计算的委托。
		/// </summary>
		/// <param name="dgv">用户界面的DataGridView表格。</param>
		public delegate void RunMultiCalcHandler(DataGridView dgv);
		private RunMultiCalcHandler _runMultiCalc;
		/// <summary>
		/// 批量计算委托事件。
		/// </summary>
		public event RunMultiCalcHandler RunMultiCalc
		{
			add { _runMultiCalc += value; }
			remove { _runMultiCalc -= value; }
		}

		/// <summary>
		/// 是否在批量计算时输出报告。
		/// </summary>
		public static bool IsReportOut;

		/// <summary>
		/// 批量计算输出报告的文件夹名。
		/// </summary>
		public static string ReportOutFolder;

		private readonly ComponentResourceManager _resHeat = new ComponentResourceManager(typeof(FormLanguage));

		/// <summary>
		/// 窗口的构造函数。
		/// </summary>
		public FormMultiCalcNew()
		{
			InitializeComponent();
			// The screens add their columns (sized to all cells) before the grid gets its new row,
			// which Mono would size without the new columns' cells; Load adds the new row.
			dataGridView1.AllowUserToAddRows = false;
		}

		/// <summary>
		/// 获取或设置“计算并输出报告”按钮的可用性。
		/// </summary>
		public bool EnableRunAndReportOut
		{
			get { return buttonRunAndReportOut.Enabled; }
			set { buttonRunAndReportOut.Enabled = value; }
		}

		private void buttonRun_Click(object sender, EventArgs e)
		{
			// Handlers read this static flag, so it is reset here to keep a previous report run
			// from carrying over.
			FormMultiCalcNew.IsReportOut = false;

			// When running multi-calc the current directory is not the same as when running in X mode.
			string _pathCD = Directory.GetCurrentDirectory();
			// The handlers run with the application folder as the current directory; the previous
			// one is restored afterwards.
			Directory.SetCurrentDirectory(Application.StartupPath);
			
			// A handler must be subscribed to RunMultiCalc before this button is used.
			RunWithFormsEnabled();
			
			Directory.SetCurrentDirectory(_pathCD);
			
			MessageBox.Show(_resHeat.GetString("DoneMultiCalc"));
		}

		private void buttonRunAndReportOut_Click(object sender, EventArgs e)
		{
			FormMultiCalcNew.IsReportOut = true;
			// The name is "MultiCalc" plus 14 digits, from year down to second. Runs started
			// within the same second share a folder.
			FormMultiCalcNew.ReportOutFolder = "MultiCalc" + DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
			
			// When running multi-calc the current directory is not the same as when running in X mode.
			string _pathCD = Directory.GetCurrentDirectory();
			
			Directory.SetCurrentDirectory(Application.StartupPath);
			
			RunWithFormsEnabled();
			
			Directory.SetCurrentDirectory(_pathCD);
			
			MessageBox.Show(_resHeat.GetString("DoneMultiCalc"));
		}

		/// <summary>
		/// Runs the batch with the other open forms enabled for the run: Mono turns their Enabled
		/// off while this dialog is shown, and the run takes only the screen's enabled inputs.
		/// </summary>
		private void RunWithFormsEnabled()
		{
			List<Form> disabled = new List<Form>();
			foreach (Form form in Application.OpenForms)
				if (form != this && !form.Enabled) disabled.Add(form);
			disabled.ForEach(form => form.Enabled = true);
			_runMultiCalc(dataGridView1);
			disabled.ForEach(form => form.Enabled = false);
		}

		/// <summary>
		/// 读取或写入在批量计算窗口显示的Grid。
		/// </summary>
		public DataGridView ShownGrid
		{
			get { return this.dataGridView1; }
			set { this.dataGridView1 = value; }
		}

		/// <summary>
		/// 表示导出批量计算结果文件的委托。
		/// </summary>
		/// <param name="dgv">用户界面的DataGridView表格。</param>
		public delegate void ExportReportHandler(DataGridView dgv);
		private ExportReportHandler _exportReport;
		/// <summary>
		/// 导出批量计算结果文件委托事件。
		/// </summary>
		public event ExportReportHandler ExportReport
		{
			add { _exportReport += value; }
			remove { _exportReport -= value; }
		}

		private void buttonExport_Click(object sender, EventArgs e)
		{
			_exportReport(dataGridView1);
		}

		private void buttonImport_Click(object sender, EventArgs e)
		{ 
			OpenFileDialog openDlg = new OpenFileDialog();
			openDlg.Filter = "Excel Files (*.xlsx)|*.xlsx|(*.xls)|*.xls|All Files (*.*)|*.*";

			if (openDlg.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			string xlsFile = openDlg.FileName;
			if (!File.Exists(xlsFile))
			{
				return;
			}
			
			/// Try to read the file through the Excel ODBC driver, if failed, it will read it as an XSSF file.
			try
			{
				DataTable dt = new DataTable();
				OdbcConnectionStringBuilder connBuilder = new OdbcConnectionStringBuilder();
				// The driver name must match the installed ODBC driver exactly; if it is absent,
				// Open throws and the NPOI path is used.
				connBuilder.Driver = "Microsoft Excel Driver (*.xls, *.xlsx, *.xlsm, *.xlsb)";
				connBuilder["DBQ"] = xlsFile;
				OdbcConnection MyConnection = new OdbcConnection(connBuilder.ConnectionString);
				MyConnection.Open();
				// Only a worksheet named Template is read here. The fallback reads the first sheet
				// whatever its name.
				string sql = "select * from [Template$]";
				OdbcDataAdapter MyCommand = new OdbcDataAdapter(sql, MyConnection);
				MyCommand.Fill(dt);
				MyConnection.Close();
	            
				/// Remove the unecessary columns at the end.
				for (int i = 0; i < 5; i++)
				{
					// The last five columns are dropped unconditionally; with fewer than five
					// columns RemoveAt throws and the NPOI fallback below runs instead.
					dt.Columns.RemoveAt(dt.Columns.Count - 1);
				}

				/// Remove the unecessary rows at the end.
				while (true)
				{
					bool isBlankLine = false;
					// If every row is blank, the table empties and indexing row -1 throws, which
					// also falls through to the NPOI fallback.
					foreach (object obj in dt.Rows[dt.Rows.Count - 1].ItemArray)
					{
						if (obj == null || obj.ToString() == "")
						{
							isBlankLine = true;
						}
						else
						{
							isBlankLine = false;
							break;
						}
					}
					if (isBlankLine)
					{
						dt.Rows.RemoveAt(dt.Rows.Count - 1);
					}
					else
					{
						break;
					}
				}

				/// Prepare for DataSource.
				DataTable dt2 = new DataTable();
				this.dataGridView1.AutoGenerateColumns = false;
				for (int i = 0; i < dt.Columns.Count; i++)
				{
					// Grid columns are bound by position, so the grid must already have at least
					// as many columns as the sheet. Otherwise the indexer throws and the catch
					// takes over.
					this.dataGridView1.Columns[i].DataPropertyName = dt.Columns[i].ColumnName;
					dt2.Columns.Add(dt.Columns[i].ColumnName);
				}

				/// Trans the data types from data columns to textbox columns.
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DataRow dr = dt2.NewRow();
					for (int j = 0; j < dt.Columns.Count; j++)
					{
						// Every value is stored as text so the grid's textbox columns receive
						// strings whatever type ODBC inferred.
						dr[j] = dt.Rows[i][j].ToString();
					}
					dt2.Rows.Add(dr);
				}

				this.dataGridView1.DataSource = dt2;
			}
			catch (Exception)
			{
				try
				{
					FileStream fs = new FileStream(xlsFile, FileMode.Open, FileAccess.Read);
					// XSSFWorkbook parses only .xlsx files, so an .xls file that fails over ODBC
					// ends in the error message.
					XSSFWorkbook wk = new XSSFWorkbook(fs);
					fs.Close();
					ISheet sheet = wk.GetSheetAt(0);
					
					/// Read the columns of the template excel file from the first row.
					DataTable dt = new DataTable();
					// The header row is read up to the first empty or missing cell. Columns are
					// named by index, "0", "1", and so on.
					for (int i = 0; true; i++)
					{
						string headerStr = "";
						try
						{
							headerStr = sheet.GetRow(0).GetCell(i).ToString();
						}
						catch
						{ }
						if (string.IsNullOrEmpty(headerStr))
						{
							break;
						}
						dt.Columns.Add(i.ToString());
					}
					int colCount = dt.Columns.Count;

					/// Read the contents of the template excel file from the second row.
					for (int j = 1; true; j++)
					{
						string str = "";
						DataRow dr = dt.NewRow();
						for (int i = 0; i < colCount; i++)
						{
							string content = "";
							try
							{
								content = sheet.GetRow(j).GetCell(i).ToString();
							}
							catch
							{ }
							str += content;
							dr[i] = content;
						}
						if (string.IsNullOrEmpty(str))
						{
							break;
						}
						dt.Rows.Add(dr);
					}
					
					/// Prepare for DataSource.
					DataTable dt2 = new DataTable();
					this.dataGridView1.AutoGenerateColumns = false;
					for (int i = 0; i < dt.Columns.Count; i++)
					{
						this.dataGridView1.Columns[i].DataPropertyName = dt.Columns[i].ColumnName;
						dt2.Columns.Add(dt.Columns[i].ColumnName);
					}

					/// Trans the data types from data columns to textbox columns.
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						DataRow dr = dt2.NewRow();
						for (int j = 0; j < dt.Columns.Count; j++)
						{
							dr[j] = dt.Rows[i][j].ToString();
						}
						dt2.Rows.Add(dr);
					}

					this.dataGridView1.DataSource = dt2;
				}
				catch (Exception err2)
				{
					MessageBox.Show(err2.Message);
				}
			}
		}

		/// <summary>
		/// 表示转换Excel批量计算模板方法的委托。
		/// </summary>
		/// <param name="dgv">用户界面的DataGridView表格。</param>
		public delegate void SetTemplateHandler(DataGridView dgv);
		private SetTemplateHandler _setTemplate;
		/// <summary>
		/// 设置Excel批量计算模板委托事件。
		/// </summary>
		public event SetTemplateHandler SetTemplate
		{
			add { _setTemplate += value; }
			remove { _setTemplate -= value; }
		}

		private void btnSetMultiDoc_Click(object sender, EventArgs e)
		{
			_setTemplate(dataGridView1);
		}

		private void FormMultiCalcNew_Load(object sender, EventArgs e)
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMultiCalcNew));
			// ApplyResources uses the UI culture current at load time.
			resources.ApplyResources(this, this.Name);
			resources.ApplyResources(this.btnSetMultiDoc, this.btnSetMultiDoc.Name);
			resources.ApplyResources(this.buttonImport, this.buttonImport.Name);
			resources.ApplyResources(this.buttonExport, this.buttonExport.Name);
			resources.ApplyResources(this.buttonRun, this.buttonRun.Name);
			dataGridView1.AllowUserToAddRows = true;
		}
	}
}
