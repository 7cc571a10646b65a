using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxsaTia
{
	public partial class FormTMDutyScreen : Form
	{
		/// <summary>
		/// Of these grids, only the accessories pieces column accepts edits.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTMDutyScreen));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
			// 
			// clmUnitNumber
			// 
			resources.ApplyResources(this.clmUnitNumber, "clmUnitNumber");
			this.clmUnitNumber.Name = "clmUnitNumber";
			this.clmUnitNumber.ReadOnly = true;
			// 
			// clmPrice
			// 
			this.clmPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle8.Format = "N0";
			dataGridViewCellStyle8.NullValue = null;
			this.clmPrice.DefaultCellStyle = dataGridViewCellStyle8;
			resources.ApplyResources(this.clmPrice, "clmPrice");
			this.clmPrice.Name = "clmPrice";
			this.clmPrice.ReadOnly = true;
			this.clmPrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// clmMargin
			// 
			this.clmMargin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle9.Format = "N1";
			dataGridViewCellStyle9.NullValue = null;
			this.clmMargin.DefaultCellStyle = dataGridViewCellStyle9;
			resources.ApplyResources(this.clmMargin, "clmMargin");
			this.clmMargin.Name = "clmMargin";
			this.clmMargin.ReadOnly = true;
			// 
			// clmPlateNumber
			// 
			this.clmPlateNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmPlateNumber.DefaultCellStyle = dataGridViewCellStyle10;
			resources.ApplyResources(this.clmPlateNumber, "clmPlateNumber");
			this.clmPlateNumber.Name = "clmPlateNumber";
			this.clmPlateNumber.ReadOnly = true;
			// 
			// clmGrouping
			// 
			this.clmGrouping.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmGrouping.DefaultCellStyle = dataGridViewCellStyle11;
			resources.ApplyResources(this.clmGrouping, "clmGrouping");
			this.clmGrouping.Name = "clmGrouping";
			this.clmGrouping.ReadOnly = true;
			this.clmGrouping.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmTotalArea
			// 
			this.clmTotalArea.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle12.Format = "N2";
			dataGridViewCellStyle12.NullValue = null;
			this.clmTotalArea.DefaultCellStyle = dataGridViewCellStyle12;
			resources.ApplyResources(this.clmTotalArea, "clmTotalArea");
			this.clmTotalArea.Name = "clmTotalArea";
			this.clmTotalArea.ReadOnly = true;
			// 
			// clmPressureDrop1
			// 
			this.clmPressureDrop1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle13.Format = "N1";
			dataGridViewCellStyle13.NullValue = null;
			this.clmPressureDrop1.DefaultCellStyle = dataGridViewCellStyle13;
			resources.ApplyResources(this.clmPressureDrop1, "clmPressureDrop1");
			this.clmPressureDrop1.Name = "clmPressureDrop1";
			this.clmPressureDrop1.ReadOnly = true;
			// 
			// clmPressureDrop2
			// 
			this.clmPressureDrop2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle14.Format = "N1";
			dataGridViewCellStyle14.NullValue = null;
			this.clmPressureDrop2.DefaultCellStyle = dataGridViewCellStyle14;
			resources.ApplyResources(this.clmPressureDrop2, "clmPressureDrop2");
			this.clmPressureDrop2.Name = "clmPressureDrop2";
			this.clmPressureDrop2.ReadOnly = true;
			// 
			// clmDeliveryCon
			// 
			this.clmDeliveryCon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.clmDeliveryCon.DefaultCellStyle = dataGridViewCellStyle15;
			resources.ApplyResources(this.clmDeliveryCon, "clmDeliveryCon");
			this.clmDeliveryCon.Name = "clmDeliveryCon";
			this.clmDeliveryCon.ReadOnly = true;
			// 
			// clmPED
			// 
			this.clmPED.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.clmPED, "clmPED");
			this.clmPED.Name = "clmPED";
			this.clmPED.ReadOnly = true;
			this.clmPED.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmEmpty
			// 
			dataGridViewCellStyle16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmEmpty.DefaultCellStyle = dataGridViewCellStyle16;
			resources.ApplyResources(this.clmEmpty, "clmEmpty");
			this.clmEmpty.Name = "clmEmpty";
			this.clmEmpty.ReadOnly = true;
			this.clmEmpty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DataGridViewSelection1
			// 
			this.DataGridViewSelection1.AllowUserToAddRows = false;
			this.DataGridViewSelection1.AllowUserToDeleteRows = false;
			this.DataGridViewSelection1.AllowUserToResizeRows = false;
			dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataGridViewSelection1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle17;
			this.DataGridViewSelection1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.DataGridViewSelection1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.DataGridViewSelection1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.DataGridViewSelection1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			resources.ApplyResources(this.DataGridViewSelection1, "DataGridViewSelection1");
			this.DataGridViewSelection1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.DataGridViewSelection1.ColumnHeadersVisible = false;
			this.DataGridViewSelection1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmStatus1,
            this.clmHexNo1,
            this.clmHeatExchanger1,
            this.clmUnitNumber1,
            this.clmPrice1,
            this.clmMargin1,
            this.clmPlateNumber1,
            this.clmGrouping1,
            this.clmTotalArea1,
            this.clmPressureDrop11,
            this.clmPressureDrop12,
            this.clmDeliveryCon1,
            this.clmPED1,
            this.clmEmpty1});
			this.DataGridViewSelection1.Cursor = System.Windows.Forms.Cursors.Hand;
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle18.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.DataGridViewSelection1.DefaultCellStyle = dataGridViewCellStyle18;
			this.DataGridViewSelection1.MultiSelect = false;
			this.DataGridViewSelection1.Name = "DataGridViewSelection1";
			this.DataGridViewSelection1.ReadOnly = true;
			this.DataGridViewSelection1.RowHeadersVisible = false;
			this.DataGridViewSelection1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataGridViewSelection1.RowsDefaultCellStyle = dataGridViewCellStyle19;
			this.DataGridViewSelection1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataGridViewSelection1.RowTemplate.Height = 23;
			this.DataGridViewSelection1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DataGridViewSelection1.TabStop = false;
			this.DataGridViewSelection1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewSelection1_CellClick);
			this.DataGridViewSelection1.SelectionChanged += new System.EventHandler(this.DataGridViewSelection1_SelectionChanged);
			// 
			// clmStatus1
			// 
			dataGridViewCellStyle20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmStatus1.DefaultCellStyle = dataGridViewCellStyle20;
			resources.ApplyResources(this.clmStatus1, "clmStatus1");
			this.clmStatus1.Name = "clmStatus1";
			this.clmStatus1.ReadOnly = true;
			this.clmStatus1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmHexNo1
			// 
			this.clmHexNo1.FillWeight = 200F;
			resources.ApplyResources(this.clmHexNo1, "clmHexNo1");
			this.clmHexNo1.Name = "clmHexNo1";
			this.clmHexNo1.ReadOnly = true;
			this.clmHexNo1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmHeatExchanger1
			// 
			dataGridViewCellStyle21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmHeatExchanger1.DefaultCellStyle = dataGridViewCellStyle21;
			this.clmHeatExchanger1.FillWeight = 200F;
			resources.ApplyResources(this.clmHeatExchanger1, "clmHeatExchanger1");
			this.clmHeatExchanger1.Name = "clmHeatExchanger1";
			this.clmHeatExchanger1.ReadOnly = true;
			// 
			// clmUnitNumber1
			// 
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmUnitNumber1.DefaultCellStyle = dataGridViewCellStyle22;
			this.clmUnitNumber1.FillWeight = 200F;
			resources.ApplyResources(this.clmUnitNumber1, "clmUnitNumber1");
			this.clmUnitNumber1.Name = "clmUnitNumber1";
			this.clmUnitNumber1.ReadOnly = true;
			// 
			// clmPrice1
			// 
			dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle23.Format = "N0";
			dataGridViewCellStyle23.NullValue = null;
			this.clmPrice1.DefaultCellStyle = dataGridViewCellStyle23;
			this.clmPrice1.FillWeight = 200F;
			resources.ApplyResources(this.clmPrice1, "clmPrice1");
			this.clmPrice1.Name = "clmPrice1";
			this.clmPrice1.ReadOnly = true;
			this.clmPrice1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// clmMargin1
			// 
			dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle24.Format = "N1";
			dataGridViewCellStyle24.NullValue = null;
			this.clmMargin1.DefaultCellStyle = dataGridViewCellStyle24;
			this.clmMargin1.FillWeight = 200F;
			resources.ApplyResources(this.clmMargin1, "clmMargin1");
			this.clmMargin1.Name = "clmMargin1";
			this.clmMargin1.ReadOnly = true;
			// 
			// clmPlateNumber1
			// 
			dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmPlateNumber1.DefaultCellStyle = dataGridViewCellStyle25;
			this.clmPlateNumber1.FillWeight = 200F;
			resources.ApplyResources(this.clmPlateNumber1, "clmPlateNumber1");
			this.clmPlateNumber1.Name = "clmPlateNumber1";
			this.clmPlateNumber1.ReadOnly = true;
			// 
			// clmGrouping1
			// 
			dataGridViewCellStyle26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmGrouping1.DefaultCellStyle = dataGridViewCellStyle26;
			this.clmGrouping1.FillWeight = 200F;
			resources.ApplyResources(this.clmGrouping1, "clmGrouping1");
			this.clmGrouping1.Name = "clmGrouping1";
			this.clmGrouping1.ReadOnly = true;
			this.clmGrouping1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmTotalArea1
			// 
			dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle27.Format = "N2";
			dataGridViewCellStyle27.NullValue = null;
			this.clmTotalArea1.DefaultCellStyle = dataGridViewCellStyle27;
			this.clmTotalArea1.FillWeight = 200F;
			resources.ApplyResources(this.clmTotalArea1, "clmTotalArea1");
			this.clmTotalArea1.Name = "clmTotalArea1";
			this.clmTotalArea1.ReadOnly = true;
			// 
			// clmPressureDrop11
			// 
			dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle28.Format = "N1";
			dataGridViewCellStyle28.NullValue = null;
			this.clmPressureDrop11.DefaultCellStyle = dataGridViewCellStyle28;
			this.clmPressureDrop11.FillWeight = 200F;
			resources.ApplyResources(this.clmPressureDrop11, "clmPressureDrop11");
			this.clmPressureDrop11.Name = "clmPressureDrop11";
			this.clmPressureDrop11.ReadOnly = true;
			// 
			// clmPressureDrop12
			// 
			dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle29.Format = "N1";
			dataGridViewCellStyle29.NullValue = null;
			this.clmPressureDrop12.DefaultCellStyle = dataGridViewCellStyle29;
			this.clmPressureDrop12.FillWeight = 200F;
			resources.ApplyResources(this.clmPressureDrop12, "clmPressureDrop12");
			this.clmPressureDrop12.Name = "clmPressureDrop12";
			this.clmPressureDrop12.ReadOnly = true;
			// 
			// clmDeliveryCon1
			// 
			dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.clmDeliveryCon1.DefaultCellStyle = dataGridViewCellStyle30;
			resources.ApplyResources(this.clmDeliveryCon1, "clmDeliveryCon1");
			this.clmDeliveryCon1.Name = "clmDeliveryCon1";
			this.clmDeliveryCon1.ReadOnly = true;
			// 
			// clmPED1
			// 
			resources.ApplyResources(this.clmPED1, "clmPED1");
			this.clmPED1.Name = "clmPED1";
			this.clmPED1.ReadOnly = true;
			// 
			// clmEmpty1
			// 
			dataGridViewCellStyle31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmEmpty1.DefaultCellStyle = dataGridViewCellStyle31;
			resources.ApplyResources(this.clmEmpty1, "clmEmpty1");
			this.clmEmpty1.Name = "clmEmpty1";
			this.clmEmpty1.ReadOnly = true;
			this.clmEmpty1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// TabControlDetails
			// 
			resources.ApplyResources(this.TabControlDetails, "TabControlDetails");
			this.TabControlDetails.Controls.Add(this.tabDMResults);
			this.TabControlDetails.Controls.Add(this.tabMCResults);
			this.TabControlDetails.Controls.Add(this.tabDDResults);
			this.TabControlDetails.Controls.Add(this.tabAcResults);
			this.TabControlDetails.Controls.Add(this.tabPunchList);
			this.TabControlDetails.Controls.Add(this.tabBOMResults);
			this.TabControlDetails.Controls.Add(this.tabPADResults);
			this.TabControlDetails.Multiline = true;
			this.TabControlDetails.Name = "TabControlDetails";
			this.TabControlDetails.SelectedIndex = 0;
			this.TabControlDetails.TabStop = false;
			this.TabControlDetails.SelectedIndexChanged += new System.EventHandler(this.TabControlDetails_SelectedIndexChanged);
			// 
			// tabDMResults
			// 
			this.tabDMResults.BackColor = System.Drawing.SystemColors.Window;
			this.tabDMResults.Controls.Add(this.DataGridViewDetails);
			resources.ApplyResources(this.tabDMResults, "tabDMResults");
			this.tabDMResults.Name = "tabDMResults";
			// 
			// DataGridViewDetails
			// 
			this.DataGridViewDetails.AllowUserToAddRows = false;
			this.DataGridViewDetails.AllowUserToDeleteRows = false;
			this.DataGridViewDetails.AllowUserToResizeColumns = false;
			this.DataGridViewDetails.AllowUserToResizeRows = false;
			dataGridViewCellStyle32.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataGridViewDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle32;
			this.DataGridViewDetails.BackgroundColor = System.Drawing.SystemColors.Window;
			this.DataGridViewDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.DataGridViewDetails.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.DataGridViewDetails.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewDetails.ColumnHeadersVisible = false;
			this.DataGridViewDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmItem,
            this.clmUnits,
            this.clmSide1Variable,
            this.clmHeatExchangerVariable,
            this.clmSide2Variable,
            this.clmDorreviaCodeVariable});
			resources.ApplyResources(this.DataGridViewDetails, "DataGridViewDetails");
			this.DataGridViewDetails.GridColor = System.Drawing.SystemColors.Window;
			this.DataGridViewDetails.Name = "DataGridViewDetails";
			this.DataGridViewDetails.ReadOnly = true;
			this.DataGridViewDetails.RowHeadersVisible = false;
			dataGridViewCellStyle33.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataGridViewDetails.RowsDefaultCellStyle = dataGridViewCellStyle33;
			this.DataGridViewDetails.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataGridViewDetails.RowTemplate.Height = 23;
			this.DataGridViewDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewDetails.TabStop = false;
			// 
			// clmItem
			// 
			this.clmItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmItem.DefaultCellStyle = dataGridViewCellStyle34;
			resources.ApplyResources(this.clmItem, "clmItem");
			this.clmItem.Name = "clmItem";
			this.clmItem.ReadOnly = true;
			// 
			// clmUnits
			// 
			this.clmUnits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle35.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmUnits.DefaultCellStyle = dataGridViewCellStyle35;
			resources.ApplyResources(this.clmUnits, "clmUnits");
			this.clmUnits.Name = "clmUnits";
			this.clmUnits.ReadOnly = true;
			// 
			// clmSide1Variable
			// 
			this.clmSide1Variable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle36.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmSide1Variable.DefaultCellStyle = dataGridViewCellStyle36;
			resources.ApplyResources(this.clmSide1Variable, "clmSide1Variable");
			this.clmSide1Variable.Name = "clmSide1Variable";
			this.clmSide1Variable.ReadOnly = true;
			// 
			// clmHeatExchangerVariable
			// 
			this.clmHeatExchangerVariable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmHeatExchangerVariable.DefaultCellStyle = dataGridViewCellStyle37;
			resources.ApplyResources(this.clmHeatExchangerVariable, "clmHeatExchangerVariable");
			this.clmHeatExchangerVariable.Name = "clmHeatExchangerVariable";
			this.clmHeatExchangerVariable.ReadOnly = true;
			// 
			// clmSide2Variable
			// 
			this.clmSide2Variable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle38.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmSide2Variable.DefaultCellStyle = dataGridViewCellStyle38;
			resources.ApplyResources(this.clmSide2Variable, "clmSide2Variable");
			this.clmSide2Variable.Name = "clmSide2Variable";
			this.clmSide2Variable.ReadOnly = true;
			// 
			// clmDorreviaCodeVariable
			// 
			resources.ApplyResources(this.clmDorreviaCodeVariable, "clmDorreviaCodeVariable");
			this.clmDorreviaCodeVariable.Name = "clmDorreviaCodeVariable";
			this.clmDorreviaCodeVariable.ReadOnly = true;
			// 
			// tabMCResults
			// 
			resources.ApplyResources(this.tabMCResults, "tabMCResults");
			this.tabMCResults.BackColor = System.Drawing.SystemColors.Window;
			this.tabMCResults.Controls.Add(this.panelMC);
			this.tabMCResults.Name = "tabMCResults";
			// 
			// panelMC
			// 
			resources.ApplyResources(this.panelMC, "panelMC");
			this.panelMC.Controls.Add(this.mtbMCUnitDP);
			this.panelMC.Controls.Add(this.lblMCUnitDP);
			this.panelMC.Controls.Add(this.lblMCPackingType);
			this.panelMC.Controls.Add(this.lblPacking);
			this.panelMC.Controls.Add(this.cbMCPackingType);
			this.panelMC.Controls.Add(this.lblMCFrameMaterial);
			this.panelMC.Controls.Add(this.cbMCFrameMaterial);
			this.panelMC.Controls.Add(this.dataGridViewMCTitle);
			this.panelMC.Controls.Add(this.mtbMCCustomerPainting);
			this.panelMC.Controls.Add(this.lblMCTop);
			this.panelMC.Controls.Add(this.lblMCConnSize);
			this.panelMC.Controls.Add(this.cbMCConnSize);
			this.panelMC.Controls.Add(this.lblMCConnType);
			this.panelMC.Controls.Add(this.lblMCConnections);
			this.panelMC.Controls.Add(this.cbMCConnType);
			this.panelMC.Controls.Add(this.lblMCPainting);
			this.panelMC.Controls.Add(this.cbMCPainting);
			this.panelMC.Controls.Add(this.lblMCExtension);
			this.panelMC.Controls.Add(this.cbMCExtension);
			this.panelMC.Controls.Add(this.lblMCDesignPDrop);
			this.panelMC.Controls.Add(this.lblMCFrame);
			this.panelMC.Controls.Add(this.cbMCDesignPressure);
			this.panelMC.Controls.Add(this.lblMCGasketAttachment);
			this.panelMC.Controls.Add(this.cbMCGasketAttachment);
			this.panelMC.Controls.Add(this.lblMCGasketMaterial);
			this.panelMC.Controls.Add(this.lblMCGaskets);
			this.panelMC.Controls.Add(this.cbMCGasketMaterial);
			this.panelMC.Controls.Add(this.lblMCPlateThickness);
			this.panelMC.Controls.Add(this.cbMCPlateThickness);
			this.panelMC.Controls.Add(this.lblMCPlateMaterial);
			this.panelMC.Controls.Add(this.lblMCPlates);
			this.panelMC.Controls.Add(this.cbMCPlateMaterial);
			this.panelMC.Name = "panelMC";
			// 
			// mtbMCUnitDP
			// 
			resources.ApplyResources(this.mtbMCUnitDP, "mtbMCUnitDP");
			this.mtbMCUnitDP.Name = "mtbMCUnitDP";
			this.mtbMCUnitDP.ReadOnly = true;
			// 
			// lblMCUnitDP
			// 
			resources.ApplyResources(this.lblMCUnitDP, "lblMCUnitDP");
			this.lblMCUnitDP.Name = "lblMCUnitDP";
			// 
			// lblMCPackingType
			// 
			resources.ApplyResources(this.lblMCPackingType, "lblMCPackingType");
			this.lblMCPackingType.Name = "lblMCPackingType";
			this.lblMCPackingType.Tag = "Packing Type";
			// 
			// lblPacking
			// 
			resources.ApplyResources(this.lblPacking, "lblPacking");
			this.lblPacking.Name = "lblPacking";
			// 
			// cbMCPackingType
			// 
			this.cbMCPackingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMCPackingType, "cbMCPackingType");
			this.cbMCPackingType.FormattingEnabled = true;
			this.cbMCPackingType.Name = "cbMCPackingType";
			this.cbMCPackingType.TabStop = false;
			this.cbMCPackingType.SelectedIndexChanged += new System.EventHandler(this.cbMCPackingType_SelectedIndexChanged);
			// 
			// lblMCFrameMaterial
			// 
			resources.ApplyResources(this.lblMCFrameMaterial, "lblMCFrameMaterial");
			this.lblMCFrameMaterial.Name = "lblMCFrameMaterial";
			this.lblMCFrameMaterial.Tag = "Frame Material";
			// 
			// cbMCFrameMaterial
			// 
			this.cbMCFrameMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMCFrameMaterial, "cbMCFrameMaterial");
			this.cbMCFrameMaterial.FormattingEnabled = true;
			this.cbMCFrameMaterial.Name = "cbMCFrameMaterial";
			this.cbMCFrameMaterial.TabStop = false;
			this.cbMCFrameMaterial.SelectedIndexChanged += new System.EventHandler(this.cbMCFrameMaterial_SelectedIndexChanged);
			// 
			// dataGridViewMCTitle
			// 
			this.dataGridViewMCTitle.AllowUserToAddRows = false;
			this.dataGridViewMCTitle.AllowUserToDeleteRows = false;
			this.dataGridViewMCTitle.AllowUserToResizeColumns = false;
			this.dataGridViewMCTitle.AllowUserToResizeRows = false;
			dataGridViewCellStyle39.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewMCTitle.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle39;
			this.dataGridViewMCTitle.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewMCTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewMCTitle.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dataGridViewMCTitle.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dataGridViewMCTitle.ColumnHeadersVisible = false;
			this.dataGridViewMCTitle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvMCTitle1,
            this.dgvMCTitle1Name,
            this.dgvMCTitle2,
            this.dgvMCTitle2Name,
            this.dgvMCTitle3,
            this.dgvMCTitle3Name});
			resources.ApplyResources(this.dataGridViewMCTitle, "dataGridViewMCTitle");
			this.dataGridViewMCTitle.Name = "dataGridViewMCTitle";
			this.dataGridViewMCTitle.ReadOnly = true;
			this.dataGridViewMCTitle.RowHeadersVisible = false;
			dataGridViewCellStyle40.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewMCTitle.RowsDefaultCellStyle = dataGridViewCellStyle40;
			this.dataGridViewMCTitle.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewMCTitle.RowTemplate.Height = 23;
			this.dataGridViewMCTitle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewMCTitle.TabStop = false;
			// 
			// dgvMCTitle1
			// 
			this.dgvMCTitle1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle41.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvMCTitle1.DefaultCellStyle = dataGridViewCellStyle41;
			resources.ApplyResources(this.dgvMCTitle1, "dgvMCTitle1");
			this.dgvMCTitle1.Name = "dgvMCTitle1";
			this.dgvMCTitle1.ReadOnly = true;
			// 
			// dgvMCTitle1Name
			// 
			this.dgvMCTitle1Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle42.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvMCTitle1Name.DefaultCellStyle = dataGridViewCellStyle42;
			resources.ApplyResources(this.dgvMCTitle1Name, "dgvMCTitle1Name");
			this.dgvMCTitle1Name.Name = "dgvMCTitle1Name";
			this.dgvMCTitle1Name.ReadOnly = true;
			// 
			// dgvMCTitle2
			// 
			this.dgvMCTitle2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle43.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvMCTitle2.DefaultCellStyle = dataGridViewCellStyle43;
			resources.ApplyResources(this.dgvMCTitle2, "dgvMCTitle2");
			this.dgvMCTitle2.Name = "dgvMCTitle2";
			this.dgvMCTitle2.ReadOnly = true;
			// 
			// dgvMCTitle2Name
			// 
			this.dgvMCTitle2Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.dgvMCTitle2Name, "dgvMCTitle2Name");
			this.dgvMCTitle2Name.Name = "dgvMCTitle2Name";
			this.dgvMCTitle2Name.ReadOnly = true;
			// 
			// dgvMCTitle3
			// 
			resources.ApplyResources(this.dgvMCTitle3, "dgvMCTitle3");
			this.dgvMCTitle3.Name = "dgvMCTitle3";
			this.dgvMCTitle3.ReadOnly = true;
			// 
			// dgvMCTitle3Name
			// 
			resources.ApplyResources(this.dgvMCTitle3Name, "dgvMCTitle3Name");
			this.dgvMCTitle3Name.Name = "dgvMCTitle3Name";
			this.dgvMCTitle3Name.ReadOnly = true;
			// 
			// mtbMCCustomerPainting
			// 
			resources.ApplyResources(this.mtbMCCustomerPainting, "mtbMCCustomerPainting");
			this.mtbMCCustomerPainting.Name = "mtbMCCustomerPainting";
			this.mtbMCCustomerPainting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
			this.mtbMCCustomerPainting.Enter += new System.EventHandler(this.mtbEnter);
			this.mtbMCCustomerPainting.Leave += new System.EventHandler(this.mtbMCCustomerPainting_Leave);
			// 
			// lblMCTop
			// 
			resources.ApplyResources(this.lblMCTop, "lblMCTop");
			this.lblMCTop.Name = "lblMCTop";
			// 
			// lblMCConnSize
			// 
			resources.ApplyResources(this.lblMCConnSize, "lblMCConnSize");
			this.lblMCConnSize.Name = "lblMCConnSize";
			this.lblMCConnSize.Tag = "Connection Size";
			// 
			// cbMCConnSize
			// 
			this.cbMCConnSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMCConnSize, "cbMCConnSize");
			this.cbMCConnSize.FormattingEnabled = true;
			this.cbMCConnSize.Name = "cbMCConnSize";
			this.cbMCConnSize.TabStop = false;
			this.cbMCConnSize.SelectedIndexChanged += new System.EventHandler(this.cbMCConnSize_SelectedIndexChanged);
			// 
			// lblMCConnType
			// 
			resources.ApplyResources(this.lblMCConnType, "lblMCConnType");
			this.lblMCConnType.Name = "lblMCConnType";
			this.lblMCConnType.Tag = "Connection Type";
			// 
			// lblMCConnections
			// 
			resources.ApplyResources(this.lblMCConnections, "lblMCConnections");
			this.lblMCConnections.Name = "lblMCConnections";
			// 
			// cbMCConnType
			// 
			this.cbMCConnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMCConnType, "cbMCConnType");
			this.cbMCConnType.FormattingEnabled = true;
			this.cbMCConnType.Name = "cbMCConnType";
			this.cbMCConnType.TabStop = false;
			this.cbMCConnType.SelectedIndexChanged += new System.EventHandler(this.cbMCConnType_SelectedIndexChanged);
			// 
			// lblMCPainting
			// 
			resources.ApplyResources(this.lblMCPainting, "lblMCPainting");
			this.lblMCPainting.Name = "lblMCPainting";
			this.lblMCPainting.Tag = "Painting";
			// 
			// cbMCPainting
			// 
			this.cbMCPainting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMCPainting, "cbMCPainting");
			this.cbMCPainting.FormattingEnabled = true;
			this.cbMCPainting.Name = "cbMCPainting";
			this.cbMCPainting.TabStop = false;
			this.cbMCPainting.SelectedIndexChanged += new System.EventHandler(this.cbMCPainting_SelectedIndexChanged);
			// 
			// lblMCExtension
			// 
			resources.ApplyResources(this.lblMCExtension, "lblMCExtension");
			this.lblMCExtension.Name = "lblMCExtension";
			this.lblMCExtension.Tag = "Extension";
			// 
			// cbMCExtension
			// 
			this.cbMCExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMCExtension, "cbMCExtension");
			this.cbMCExtension.FormattingEnabled = true;
			this.cbMCExtension.Name = "cbMCExtension";
			this.cbMCExtension.TabStop = false;
			this.cbMCExtension.SelectedIndexChanged += new System.EventHandler(this.cbMCExtension_SelectedIndexChanged);
			// 
			// lblMCDesignPDrop
			// 
			resources.ApplyResources(this.lblMCDesignPDrop, "lblMCDesignPDrop");
			this.lblMCDesignPDrop.Name = "lblMCDesignPDrop";
			this.lblMCDesignPDrop.Tag = "Design Pressure";
			// 
			// lblMCFrame
			// 
			resources.ApplyResources(this.lblMCFrame, "lblMCFrame");
			this.lblMCFrame.Name = "lblMCFrame";
			// 
			// cbMCDesignPressure
			// 
			this.cbMCDesignPressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMCDesignPressure, "cbMCDesignPressure");
			this.cbMCDesignPressure.FormattingEnabled = true;
			this.cbMCDesignPressure.Name = "cbMCDesignPressure";
			this.cbMCDesignPressure.TabStop = false;
			this.cbMCDesignPressure.SelectedIndexChanged += new System.EventHandler(this.cbMCDesignPressure_SelectedIndexChanged);
			// 
			// lblMCGasketAttachment
			// 
			resources.ApplyResources(this.lblMCGasketAttachment, "lblMCGasketAttachment");
			this.lblMCGasketAttachment.Name = "lblMCGasketAttachment";
			this.lblMCGasketAttachment.Tag = "Gasket Attachedment";
			// 
			// cbMCGasketAttachment
			// 
			this.cbMCGasketAttachment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMCGasketAttachment, "cbMCGasketAttachment");
			this.cbMCGasketAttachment.FormattingEnabled = true;
			this.cbMCGasketAttachment.Name = "cbMCGasketAttachment";
			this.cbMCGasketAttachment.TabStop = false;
			this.cbMCGasketAttachment.SelectedIndexChanged += new System.EventHandler(this.cbMCGasketAttachment_SelectedIndexChanged);
			// 
			// lblMCGasketMaterial
			// 
			resources.ApplyResources(this.lblMCGasketMaterial, "lblMCGasketMaterial");
			this.lblMCGasketMaterial.Name = "lblMCGasketMaterial";
			this.lblMCGasketMaterial.Tag = "Gasket Material";
			// 
			// lblMCGaskets
			// 
			resources.ApplyResources(this.lblMCGaskets, "lblMCGaskets");
			this.lblMCGaskets.Name = "lblMCGaskets";
			// 
			// cbMCGasketMaterial
			// 
			this.cbMCGasketMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMCGasketMaterial, "cbMCGasketMaterial");
			this.cbMCGasketMaterial.FormattingEnabled = true;
			this.cbMCGasketMaterial.Name = "cbMCGasketMaterial";
			this.cbMCGasketMaterial.TabStop = false;
			this.cbMCGasketMaterial.SelectedIndexChanged += new System.EventHandler(this.cbMCGasketMaterial_SelectedIndexChanged);
			// 
			// lblMCPlateThickness
			// 
			resources.ApplyResources(this.lblMCPlateThickness, "lblMCPlateThickness");
			this.lblMCPlateThickness.Name = "lblMCPlateThickness";
			this.lblMCPlateThickness.Tag = "Plate Thickness";
			// 
			// cbMCPlateThickness
			// 
			this.cbMCPlateThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMCPlateThickness, "cbMCPlateThickness");
			this.cbMCPlateThickness.FormattingEnabled = true;
			this.cbMCPlateThickness.Name = "cbMCPlateThickness";
			this.cbMCPlateThickness.TabStop = false;
			this.cbMCPlateThickness.SelectedIndexChanged += new System.EventHandler(this.cbMCPlateThickness_SelectedIndexChanged);
			// 
			// lblMCPlateMaterial
			// 
			resources.ApplyResources(this.lblMCPlateMaterial, "lblMCPlateMaterial");
			this.lblMCPlateMaterial.Name = "lblMCPlateMaterial";
			this.lblMCPlateMaterial.Tag = "Plate Material";
			// 
			// lblMCPlates
			// 
			resources.ApplyResources(this.lblMCPlates, "lblMCPlates");
			this.lblMCPlates.Name = "lblMCPlates";
			// 
			// cbMCPlateMaterial
			// 
			this.cbMCPlateMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbMCPlateMaterial, "cbMCPlateMaterial");
			this.cbMCPlateMaterial.FormattingEnabled = true;
			this.cbMCPlateMaterial.Name = "cbMCPlateMaterial";
			this.cbMCPlateMaterial.TabStop = false;
			this.cbMCPlateMaterial.SelectedIndexChanged += new System.EventHandler(this.cbMCPlateMaterial_SelectedIndexChanged);
			// 
			// tabDDResults
			// 
			this.tabDDResults.AllowDrop = true;
			resources.ApplyResources(this.tabDDResults, "tabDDResults");
			this.tabDDResults.BackColor = System.Drawing.SystemColors.Window;
			this.tabDDResults.Controls.Add(this.panelDimData);
			this.tabDDResults.Name = "tabDDResults";
			// 
			// panelDimData
			// 
			resources.ApplyResources(this.panelDimData, "panelDimData");
			this.panelDimData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDimData.Controls.Add(this.dataGridViewDimTitle);
			this.panelDimData.Controls.Add(this.pictureBoxDimension);
			this.panelDimData.Controls.Add(this.dataGridViewDimData);
			this.panelDimData.Name = "panelDimData";
			// 
			// dataGridViewDimTitle
			// 
			this.dataGridViewDimTitle.AllowUserToAddRows = false;
			this.dataGridViewDimTitle.AllowUserToDeleteRows = false;
			this.dataGridViewDimTitle.AllowUserToResizeColumns = false;
			this.dataGridViewDimTitle.AllowUserToResizeRows = false;
			dataGridViewCellStyle44.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewDimTitle.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle44;
			this.dataGridViewDimTitle.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewDimTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewDimTitle.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dataGridViewDimTitle.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dataGridViewDimTitle.ColumnHeadersVisible = false;
			this.dataGridViewDimTitle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvDimTitle1,
            this.ddgvDimTitle1Name,
            this.dgvDimTitle2,
            this.dgvDimTitle2Name,
            this.dgvDimTitle3,
            this.dgvDimTitle3Name});
			resources.ApplyResources(this.dataGridViewDimTitle, "dataGridViewDimTitle");
			this.dataGridViewDimTitle.Name = "dataGridViewDimTitle";
			this.dataGridViewDimTitle.ReadOnly = true;
			this.dataGridViewDimTitle.RowHeadersVisible = false;
			dataGridViewCellStyle45.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewDimTitle.RowsDefaultCellStyle = dataGridViewCellStyle45;
			this.dataGridViewDimTitle.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewDimTitle.RowTemplate.Height = 23;
			this.dataGridViewDimTitle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDimTitle.TabStop = false;
			// 
			// dgvDimTitle1
			// 
			this.dgvDimTitle1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle46.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvDimTitle1.DefaultCellStyle = dataGridViewCellStyle46;
			resources.ApplyResources(this.dgvDimTitle1, "dgvDimTitle1");
			this.dgvDimTitle1.Name = "dgvDimTitle1";
			this.dgvDimTitle1.ReadOnly = true;
			// 
			// ddgvDimTitle1Name
			// 
			this.ddgvDimTitle1Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle47.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ddgvDimTitle1Name.DefaultCellStyle = dataGridViewCellStyle47;
			resources.ApplyResources(this.ddgvDimTitle1Name, "ddgvDimTitle1Name");
			this.ddgvDimTitle1Name.Name = "ddgvDimTitle1Name";
			this.ddgvDimTitle1Name.ReadOnly = true;
			// 
			// dgvDimTitle2
			// 
			this.dgvDimTitle2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle48.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvDimTitle2.DefaultCellStyle = dataGridViewCellStyle48;
			resources.ApplyResources(this.dgvDimTitle2, "dgvDimTitle2");
			this.dgvDimTitle2.Name = "dgvDimTitle2";
			this.dgvDimTitle2.ReadOnly = true;
			// 
			// dgvDimTitle2Name
			// 
			this.dgvDimTitle2Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.dgvDimTitle2Name, "dgvDimTitle2Name");
			this.dgvDimTitle2Name.Name = "dgvDimTitle2Name";
			this.dgvDimTitle2Name.ReadOnly = true;
			// 
			// dgvDimTitle3
			// 
			dataGridViewCellStyle49.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvDimTitle3.DefaultCellStyle = dataGridViewCellStyle49;
			resources.ApplyResources(this.dgvDimTitle3, "dgvDimTitle3");
			this.dgvDimTitle3.Name = "dgvDimTitle3";
			this.dgvDimTitle3.ReadOnly = true;
			// 
			// dgvDimTitle3Name
			// 
			resources.ApplyResources(this.dgvDimTitle3Name, "dgvDimTitle3Name");
			this.dgvDimTitle3Name.Name = "dgvDimTitle3Name";
			this.dgvDimTitle3Name.ReadOnly = true;
			// 
			// pictureBoxDimension
			// 
			resources.ApplyResources(this.pictureBoxDimension, "pictureBoxDimension");
			this.pictureBoxDimension.Name = "pictureBoxDimension";
			this.pictureBoxDimension.TabStop = false;
			// 
			// dataGridViewDimData
			// 
			this.dataGridViewDimData.AllowUserToAddRows = false;
			this.dataGridViewDimData.AllowUserToDeleteRows = false;
			this.dataGridViewDimData.AllowUserToResizeColumns = false;
			this.dataGridViewDimData.AllowUserToResizeRows = false;
			dataGridViewCellStyle50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewDimData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle50;
			this.dataGridViewDimData.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewDimData.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewDimData.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dataGridViewDimData.ColumnHeadersVisible = false;
			this.dataGridViewDimData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmDimDate1,
            this.clmDimDate2,
            this.clmDimData3,
            this.clmDimDate4});
			resources.ApplyResources(this.dataGridViewDimData, "dataGridViewDimData");
			this.dataGridViewDimData.Name = "dataGridViewDimData";
			this.dataGridViewDimData.ReadOnly = true;
			this.dataGridViewDimData.RowHeadersVisible = false;
			dataGridViewCellStyle51.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewDimData.RowsDefaultCellStyle = dataGridViewCellStyle51;
			this.dataGridViewDimData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewDimData.RowTemplate.Height = 23;
			this.dataGridViewDimData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDimData.TabStop = false;
			// 
			// clmDimDate1
			// 
			this.clmDimDate1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle52.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmDimDate1.DefaultCellStyle = dataGridViewCellStyle52;
			resources.ApplyResources(this.clmDimDate1, "clmDimDate1");
			this.clmDimDate1.Name = "clmDimDate1";
			this.clmDimDate1.ReadOnly = true;
			// 
			// clmDimDate2
			// 
			this.clmDimDate2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle53.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmDimDate2.DefaultCellStyle = dataGridViewCellStyle53;
			resources.ApplyResources(this.clmDimDate2, "clmDimDate2");
			this.clmDimDate2.Name = "clmDimDate2";
			this.clmDimDate2.ReadOnly = true;
			// 
			// clmDimData3
			// 
			this.clmDimData3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.clmDimData3, "clmDimData3");
			this.clmDimData3.Name = "clmDimData3";
			this.clmDimData3.ReadOnly = true;
			// 
			// clmDimDate4
			// 
			this.clmDimDate4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.clmDimDate4, "clmDimDate4");
			this.clmDimDate4.Name = "clmDimDate4";
			this.clmDimDate4.ReadOnly = true;
			// 
			// tabAcResults
			// 
			this.tabAcResults.Controls.Add(this.DataGridViewAccessories);
			resources.ApplyResources(this.tabAcResults, "tabAcResults");
			this.tabAcResults.Name = "tabAcResults";
			this.tabAcResults.UseVisualStyleBackColor = true;
			// 
			// DataGridViewAccessories
			// 
			this.DataGridViewAccessories.AllowUserToAddRows = false;
			this.DataGridViewAccessories.AllowUserToDeleteRows = false;
			this.DataGridViewAccessories.AllowUserToResizeColumns = false;
			this.DataGridViewAccessories.AllowUserToResizeRows = false;
			dataGridViewCellStyle54.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle54.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle54.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle54.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.DataGridViewAccessories.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle54;
			this.DataGridViewAccessories.BackgroundColor = System.Drawing.SystemColors.Window;
			this.DataGridViewAccessories.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.DataGridViewAccessories.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this.DataGridViewAccessories.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewAccessories.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.DataGridViewAccessories.ColumnHeadersVisible = false;
			this.DataGridViewAccessories.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmAccCode,
            this.clmAcc,
            this.clmAccGPL,
            this.clmAccPcs});
			resources.ApplyResources(this.DataGridViewAccessories, "DataGridViewAccessories");
			this.DataGridViewAccessories.Name = "DataGridViewAccessories";
			this.DataGridViewAccessories.RowHeadersVisible = false;
			this.DataGridViewAccessories.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.DataGridViewAccessories.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataGridViewAccessories.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			this.DataGridViewAccessories.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			this.DataGridViewAccessories.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.DataGridViewAccessories.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.DataGridViewAccessories.RowTemplate.Height = 23;
			this.DataGridViewAccessories.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewAccessories.TabStop = false;
			this.DataGridViewAccessories.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewAccessories_CellEndEdit);
			// 
			// clmAccCode
			// 
			this.clmAccCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle55.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmAccCode.DefaultCellStyle = dataGridViewCellStyle55;
			resources.ApplyResources(this.clmAccCode, "clmAccCode");
			this.clmAccCode.Name = "clmAccCode";
			this.clmAccCode.ReadOnly = true;
			this.clmAccCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmAcc
			// 
			this.clmAcc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle56.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmAcc.DefaultCellStyle = dataGridViewCellStyle56;
			resources.ApplyResources(this.clmAcc, "clmAcc");
			this.clmAcc.Name = "clmAcc";
			this.clmAcc.ReadOnly = true;
			this.clmAcc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmAccGPL
			// 
			this.clmAccGPL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle57.Format = "N2";
			dataGridViewCellStyle57.NullValue = null;
			this.clmAccGPL.DefaultCellStyle = dataGridViewCellStyle57;
			resources.ApplyResources(this.clmAccGPL, "clmAccGPL");
			this.clmAccGPL.Name = "clmAccGPL";
			this.clmAccGPL.ReadOnly = true;
			this.clmAccGPL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmAccPcs
			// 
			this.clmAccPcs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle58.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clmAccPcs.DefaultCellStyle = dataGridViewCellStyle58;
			resources.ApplyResources(this.clmAccPcs, "clmAccPcs");
			this.clmAccPcs.Name = "clmAccPcs";
			this.clmAccPcs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tabPunchList
			// 
			this.tabPunchList.AllowDrop = true;
			this.tabPunchList.Controls.Add(this.dataGridViewPunch);
			resources.ApplyResources(this.tabPunchList, "tabPunchList");
			this.tabPunchList.Name = "tabPunchList";
			this.tabPunchList.UseVisualStyleBackColor = true;
			// 
			// dataGridViewPunch
			// 
			this.dataGridViewPunch.AllowUserToAddRows = false;
			this.dataGridViewPunch.AllowUserToDeleteRows = false;
			this.dataGridViewPunch.AllowUserToResizeColumns = false;
			this.dataGridViewPunch.AllowUserToResizeRows = false;
			dataGridViewCellStyle59.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewPunch.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle59;
			this.dataGridViewPunch.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewPunch.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewPunch.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this.dataGridViewPunch.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dataGridViewPunch.ColumnHeadersVisible = false;
			this.dataGridViewPunch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmPunchPlateNo,
            this.clmPunchCode,
            this.clmPunchFlowinSide,
            this.clmPunchPlateProfile,
            this.clmPunchPlateCode,
            this.clmPunchGasketCode});
			resources.ApplyResources(this.dataGridViewPunch, "dataGridViewPunch");
			this.dataGridViewPunch.Name = "dataGridViewPunch";
			this.dataGridViewPunch.ReadOnly = true;
			this.dataGridViewPunch.RowHeadersVisible = false;
		}
	}
}
