/*
 * A Windows Forms dialog that lets the user choose which multi-calculation settings are on for one
 * component type. The constructor reduces the incoming type string to a key. On load, that key's
 * records from SavingInputsValue are split across two check-box grids, and those grids hold the
 * working state. Set writes the checked and unchecked positions back to the store, while
 * select-all, unselect-all and default change the grids and then call Set. Closing with nothing
 * enabled in the store applies the defaults first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
	public class FormMultiCalcSetting : Form
	{
		private readonly string _comType;

		/// <summary>
		/// Item names shown in the grids are looked up here by resource key, using the FormLanguage
		/// resources rather than this form's own.
		/// </summary>
		private readonly System.ComponentModel.ComponentResourceManager _resHeat =
			new System.ComponentModel.ComponentResourceManager(typeof(FormLanguage));

		/// <summary>
		/// Handlers call getMultiSetting on this object each time instead of caching, so reads
		/// after a Set see the values written through it.
		/// </summary>
		private SavingInputsValue savedMultiSetting = new SavingInputsValue();

		public FormMultiCalcSetting(string comType)
		{
			InitializeComponent();
			// The order of tests matters: "CascadeCondenser" contains "Condenser", so it must be
			// tested first. Economizer types share the Evaporator key, and any unmatched string
			// falls to "Single".
			if (comType.Contains("TMDutyScreen")) _comType = "TMDutyScreen";
			else if (comType.Contains("CascadeCondenser")) _comType = "CascadeCondenser";
			else if (comType.Contains("Condenser")) _comType = "Condenser";
			else if (comType.Contains("Evaporator") || comType.Contains("Economizer")) _comType = "Evaporator";
			else _comType = "Single";
		}

		private void FormMultiCalcSetting_Load(object sender, EventArgs e)
		{
			SetMultiCalcResult(); // 2019-06-03 다양한 Setting 목록 보여주기
		}

		private void SetMultiCalcResult() // 2019-06-03 다양한 Setting 목록 보여주기
		{
			// Each record is split on ';'. Field 1 is the name or resource key, and field 2 equal
			// to "1" means enabled.
			List<string> settingData = savedMultiSetting.getMultiSetting(_comType);
			dgvMultiCalcSetting.Rows.Clear();

			// Column Setting
			DataGridViewTextBoxColumn setItemColumn = new DataGridViewTextBoxColumn();
			// Columns are added on every call, so this method relies on running once per form,
			// from Load.
			setItemColumn.Width = 200;
			dgvMultiCalcSetting.Columns.Add(setItemColumn);

			DataGridViewCheckBoxColumn setCheckColumn = new DataGridViewCheckBoxColumn();
			setCheckColumn.Width = 100;
			dgvMultiCalcSetting.Columns.Add(setCheckColumn);

			// Column Setting
			DataGridViewTextBoxColumn setItemColumn2 = new DataGridViewTextBoxColumn();
			setItemColumn2.Width = 200;
			dgvMultiCalcSetting2.Columns.Add(setItemColumn2);

			DataGridViewCheckBoxColumn setCheckColumn2 = new DataGridViewCheckBoxColumn();
			setCheckColumn2.Width = 100;
			dgvMultiCalcSetting2.Columns.Add(setCheckColumn2);
			int j = 0;
			// Integer half: the first grid takes items 0 to half inclusive and the second takes
			// the rest. With 7 items, half is 3, so grid one gets 4 rows and grid two gets 3.
			int half = (settingData.Count / 2);
			for (int i = 0; i < settingData.Count; i++)
			{
				// Restart the row index so the second grid fills from its row 0.
				if (i == half + 1)
					j = 0;
				string item = settingData[i];
				string[] itemData = item.Split(';');
				if (i <= half)
				{
					dgvMultiCalcSetting.Rows.Add();
					// A null or empty lookup falls back to showing the raw key.
					string text = _resHeat.GetString(itemData[1]);
					dgvMultiCalcSetting.Rows[j].Cells[0].Value = (text != "" && text != null) ? text : itemData[1];

					if (itemData[2] == "1")
					{
						dgvMultiCalcSetting.Rows[j].Cells[1].Value = true;
					}
					else
					{
						dgvMultiCalcSetting.Rows[j].Cells[1].Value = false;
					}
					j++;
				}
				else
				{
					dgvMultiCalcSetting2.Rows.Add();

					string text = _resHeat.GetString(itemData[1]);
					dgvMultiCalcSetting2.Rows[j].Cells[0].Value = (text != "" && text != null) ? text : itemData[1];

					if (itemData[2] == "1")
					{
						dgvMultiCalcSetting2.Rows[j].Cells[1].Value = true;
					}
					else
					{
						dgvMultiCalcSetting2.Rows[j].Cells[1].Value = false;
					}
					j++;
				}
			}

			// Each grid's height is its row count times the first row's height plus 10. The form
			// height follows only the first grid, which never has fewer rows than the second.
			dgvMultiCalcSetting.Height = dgvMultiCalcSetting.Rows.Count * dgvMultiCalcSetting.Rows[0].Height + 10;
			dgvMultiCalcSetting2.Height = dgvMultiCalcSetting2.Rows.Count * dgvMultiCalcSetting2.Rows[0].Height + 10;
			Height = dgvMultiCalcSetting.Height + dgvMultiCalcSetting.Location.Y + 50;
		}

		private void btnMultiClose_Click(object sender, EventArgs e)
		{
			// This reads the saved store, not the grid, so unsaved check changes do not count
			// here.
			List<string> settingeData = savedMultiSetting.getMultiSetting(_comType);
			bool hasDefaultSetting = false;
			foreach (string item in settingeData)
			{
				string[] itemData = item.Split(';');
				if (itemData[2] == "1")
				{
					hasDefaultSetting = true;
					break;
				}
			}
			if (!hasDefaultSetting)
			{
				// Applies the default selection and saves it before the form closes.
				btnMultiDefaultSet_Click(sender, e);
			}
			Close();
		}

		private void btnMultiSet_Click(object sender, EventArgs e)
		{
			List<string> selectedList = new List<string>();
			List<string> unselectedList = new List<string>();

			for (int i = 0; i < dgvMultiCalcSetting.Rows.Count; i++)
			{
				if (Convert.ToBoolean(dgvMultiCalcSetting.Rows[i].Cells[1].Value))
				{
					selectedList.Add(i.ToString());
				}
				else
				{
					unselectedList.Add(i.ToString());
				}
			}

			// Second-grid positions are offset by the first grid's row count, so both grids form
			// one 0-based sequence in load order. With 4 rows in grid one, row 2 of grid two is
			// saved as "6".
			int cnt = dgvMultiCalcSetting.Rows.Count;
			for (int i = 0; i < dgvMultiCalcSetting2.Rows.Count; i++)
			{
				if (Convert.ToBoolean(dgvMultiCalcSetting2.Rows[i].Cells[1].Value))
				{
					selectedList.Add((cnt + i).ToString());
				}
				else
				{
					unselectedList.Add((cnt + i).ToString());
				}
			}

			// Each state is written in its own call, and an empty list is skipped.
			if (selectedList.Count > 0)
			{
				savedMultiSetting.setMultiSettingValue(_comType, "1", selectedList);
			}

			if (unselectedList.Count > 0)
			{
				savedMultiSetting.setMultiSettingValue(_comType, "0", unselectedList);
			}
		}

		private void btnMultiSelectAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < dgvMultiCalcSetting.Rows.Count; i++)
			{
				dgvMultiCalcSetting.Rows[i].Cells[1].Value = true;
			}
			for (int i = 0; i < dgvMultiCalcSetting2.Rows.Count; i++)
			{
				dgvMultiCalcSetting2.Rows[i].Cells[1].Value = true;
			}
			// The selection is saved immediately, with no separate Set click needed.
			btnMultiSet_Click(sender, e);
		}

		private void btnMultiUnselectAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < dgvMultiCalcSetting.Rows.Count; i++)
			{
				dgvMultiCalcSetting.Rows[i].Cells[1].Value = false;
			}
			for (int i = 0; i < dgvMultiCalcSetting2.Rows.Count; i++)
			{
				dgvMultiCalcSetting2.Rows[i].Cells[1].Value = false;
			}
			// Clearing every box is saved at once as well.
			btnMultiSet_Click(sender, e);
		}

		private void btnMultiDefaultSet_Click(object sender, EventArgs e)
		{
			List<string> settingData = savedMultiSetting.getMultiSetting(_comType);
			List<int> selectedList = new List<int>();

			for (int i = 0; i < settingData.Count; i++)
			{
				string[] itemData = settingData[i].Split(';');
				// Field 4 equal to "1" marks a default. Field 0 is taken as the combined grid
				// position, so it matches only if it equals the record's place in the list.
				if (itemData[4] == "1")
				{
					selectedList.Add(Convert.ToInt32(itemData[0]));
				}
			}
			SetDefaultMultiSelect(selectedList.ToArray());
			btnMultiSet_Click(sender, e);
		}

		private void SetDefaultMultiSelect(int[] defaultList)
		{
			for (int i = 0; i < dgvMultiCalcSetting.Rows.Count; i++)
			{
				if (defaultList.Contains(i))
				{
					dgvMultiCalcSetting.Rows[i].Cells[1].Value = true;
				}
				else
				{
					dgvMultiCalcSetting.Rows[i].Cells[1].Value = false;
				}
			}
			for (int i = 0; i < dgvMultiCalcSetting2.Rows.Count; i++)
			{
				// Uses the same offset as btnMultiSet_Click, so defaultList indexes both grids as
				// one sequence.
				if (defaultList.Contains(i + dgvMultiCalcSetting.Rows.Count))
				{
					dgvMultiCalcSetting2.Rows[i].Cells[1].Value = true;
				}
				else
				{
					dgvMultiCalcSetting2.Rows[i].Cells[1].Value = false;
				}
			}
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelMuiltCalcSetting;
		private System.Windows.Forms.Label lblMultiResultItems;
		private System.Windows.Forms.DataGridView dgvMultiCalcSetting;
		protected System.Windows.Forms.Button btnMultiSet;
		protected System.Windows.Forms.Button btnMultiClose;
		private System.Windows.Forms.DataGridView dgvMultiCalcSetting2;
		protected System.Windows.Forms.Button btnMultiUnselectAll;
		protected System.Windows.Forms.Button btnMultiSelectAll;
		protected System.Windows.Forms.Button btnMultiDefaultSet;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMultiCalcSetting));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.panelMuiltCalcSetting = new System.Windows.Forms.Panel();
			this.btnMultiDefaultSet = new System.Windows.Forms.Button();
			this.btnMultiUnselectAll = new System.Windows.Forms.Button();
			this.btnMultiSelectAll = new System.Windows.Forms.Button();
			this.dgvMultiCalcSetting2 = new System.Windows.Forms.DataGridView();
			this.btnMultiClose = new System.Windows.Forms.Button();
			this.btnMultiSet = new System.Windows.Forms.Button();
			this.dgvMultiCalcSetting = new System.Windows.Forms.DataGridView();
			this.lblMultiResultItems = new System.Windows.Forms.Label();
			this.panelMuiltCalcSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMultiCalcSetting2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvMultiCalcSetting)).BeginInit();
			this.SuspendLayout();
			// 
			// panelMuiltCalcSetting
			// 
			this.panelMuiltCalcSetting.Controls.Add(this.btnMultiDefaultSet);
			this.panelMuiltCalcSetting.Controls.Add(this.btnMultiUnselectAll);
			this.panelMuiltCalcSetting.Controls.Add(this.btnMultiSelectAll);
			this.panelMuiltCalcSetting.Controls.Add(this.dgvMultiCalcSetting2);
			this.panelMuiltCalcSetting.Controls.Add(this.btnMultiClose);
			this.panelMuiltCalcSetting.Controls.Add(this.btnMultiSet);
			this.panelMuiltCalcSetting.Controls.Add(this.dgvMultiCalcSetting);
			this.panelMuiltCalcSetting.Controls.Add(this.lblMultiResultItems);
			resources.ApplyResources(this.panelMuiltCalcSetting, "panelMuiltCalcSetting");
			this.panelMuiltCalcSetting.Name = "panelMuiltCalcSetting";
			// 
			// btnMultiDefaultSet
			// 
			resources.ApplyResources(this.btnMultiDefaultSet, "btnMultiDefaultSet");
			this.btnMultiDefaultSet.Name = "btnMultiDefaultSet";
			this.btnMultiDefaultSet.UseVisualStyleBackColor = true;
			this.btnMultiDefaultSet.Click += new System.EventHandler(this.btnMultiDefaultSet_Click);
			// 
			// btnMultiUnselectAll
			// 
			resources.ApplyResources(this.btnMultiUnselectAll, "btnMultiUnselectAll");
			this.btnMultiUnselectAll.Name = "btnMultiUnselectAll";
			this.btnMultiUnselectAll.UseVisualStyleBackColor = true;
			this.btnMultiUnselectAll.Click += new System.EventHandler(this.btnMultiUnselectAll_Click);
			// 
			// btnMultiSelectAll
			// 
			resources.ApplyResources(this.btnMultiSelectAll, "btnMultiSelectAll");
			this.btnMultiSelectAll.Name = "btnMultiSelectAll";
			this.btnMultiSelectAll.UseVisualStyleBackColor = true;
			this.btnMultiSelectAll.Click += new System.EventHandler(this.btnMultiSelectAll_Click);
			// 
			// dgvMultiCalcSetting2
			// 
			this.dgvMultiCalcSetting2.AllowUserToAddRows = false;
			this.dgvMultiCalcSetting2.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			this.dgvMultiCalcSetting2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvMultiCalcSetting2.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgvMultiCalcSetting2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvMultiCalcSetting2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvMultiCalcSetting2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvMultiCalcSetting2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMultiCalcSetting2.ColumnHeadersVisible = false;
			resources.ApplyResources(this.dgvMultiCalcSetting2, "dgvMultiCalcSetting2");
			this.dgvMultiCalcSetting2.Name = "dgvMultiCalcSetting2";
			this.dgvMultiCalcSetting2.RowHeadersVisible = false;
			// 
			// btnMultiClose
			// 
			resources.ApplyResources(this.btnMultiClose, "btnMultiClose");
			this.btnMultiClose.Name = "btnMultiClose";
			this.btnMultiClose.UseVisualStyleBackColor = true;
			this.btnMultiClose.Click += new System.EventHandler(this.btnMultiClose_Click);
			// 
			// btnMultiSet
			// 
			resources.ApplyResources(this.btnMultiSet, "btnMultiSet");
			this.btnMultiSet.Name = "btnMultiSet";
			this.btnMultiSet.UseVisualStyleBackColor = true;
			this.btnMultiSet.Click += new System.EventHandler(this.btnMultiSet_Click);
			// 
			// dgvMultiCalcSetting
			// 
			this.dgvMultiCalcSetting.AllowUserToAddRows = false;
			this.dgvMultiCalcSetting.AllowUserToDeleteRows = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			this.dgvMultiCalcSetting.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvMultiCalcSetting.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgvMultiCalcSetting.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvMultiCalcSetting.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvMultiCalcSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvMultiCalcSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMultiCalcSetting.ColumnHeadersVisible = false;
			resources.ApplyResources(this.dgvMultiCalcSetting, "dgvMultiCalcSetting");
			this.dgvMultiCalcSetting.Name = "dgvMultiCalcSetting";
			this.dgvMultiCalcSetting.RowHeadersVisible = false;
			// 
			// lblMultiResultItems
			// 
			resources.ApplyResources(this.lblMultiResultItems, "lblMultiResultItems");
			this.lblMultiResultItems.Name = "lblMultiResultItems";
			// 
			// FormMultiCalcSetting
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelMuiltCalcSetting);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMultiCalcSetting";
			this.Load += new System.EventHandler(this.FormMultiCalcSetting_Load);
			this.panelMuiltCalcSetting.ResumeLayout(false);
			this.panelMuiltCalcSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMultiCalcSetting2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvMultiCalcSetting)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
