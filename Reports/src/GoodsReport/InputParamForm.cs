/*
 * Collects a start and end date from two pickers. On the print button it fills a typed DataSet
 * with one Info row (dates, opening and closing rests, discount) and with input and output rows
 * for the range, then opens a PrintForm on that data. The host must set ConnectionString and
 * CommonProperty through IGarlaToForm before printing, because every query and the report setup
 * read them.
 */
namespace Reports.GoodsReport
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using IntegrationInterface;
	using System.Data.SqlClient;
	using Reports.Util;

	public class InputParamForm : System.Windows.Forms.Form, IGarlaToForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dtpDateF;
		private System.Windows.Forms.DateTimePicker dtpDateT;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		private string _conStr, _login;
		private object _obj;


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dtpDateF = new System.Windows.Forms.DateTimePicker();
			this.dtpDateT = new System.Windows.Forms.DateTimePicker();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(28, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "Дата начала";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Дата окончания";
			// 
			// dtpDateF
			// 
			this.dtpDateF.Location = new System.Drawing.Point(105, 10);
			this.dtpDateF.Name = "dtpDateF";
			this.dtpDateF.Size = new System.Drawing.Size(200, 20);
			this.dtpDateF.TabIndex = 10;
			// 
			// dtpDateT
			// 
			this.dtpDateT.Location = new System.Drawing.Point(105, 36);
			this.dtpDateT.Name = "dtpDateT";
			this.dtpDateT.Size = new System.Drawing.Size(200, 20);
			this.dtpDateT.TabIndex = 11;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(179, 71);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 12;
			this.button1.Text = "Печать";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(260, 71);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 13;
			this.button2.Text = "Отмена";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// InputParamForm
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(342, 102);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.dtpDateT);
			this.Controls.Add(this.dtpDateF);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "InputParamForm";
			this.Text = "Параметры для \"Товарного отчета\"";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public InputParamForm()
		{
			InitializeComponent();
		}
		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}



		#region IGarlaToForm Members

		public string ConnectionString
		{
			get { return _conStr; }
			set { _conStr = value; }
		}

		public string Login
		{
			get { return _login; }
			set { _login = value; }
		}

		public Form MailForm
		{
			get { return this; }
		}

		public object CommonProperty
		{
			get { return _obj; }
			set { _obj = value; }
		}
		#endregion

		/// <summary>
		/// DateF is moved to one second before the chosen start day and DateT to the last second of
		/// the end day, so 5 March to 7 March gives 4 March 23:59:59 through 7 March 23:59:59;
		/// .Date drops the time of day set in the pickers.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			DataSet ds = new DataSet();
			DataSet.InfoRow row2 = ds.Info.NewInfoRow();
			row2.AptekaName = Common.GetAptekaName(ConnectionString);
            row2.DateF = dtpDateF.Value.Date.AddSeconds(-1);
			row2.DateT = dtpDateT.Value.Date.AddDays(1).AddSeconds(-1);

			// The opening rest is taken at the start day's midnight, not at DateF, while the
			// closing rest and the discount use the shifted bounds.
			decimal restBegin = Common.RestToDate(ConnectionString, dtpDateF.Value.Date);
			Data dt = new Data(ConnectionString);			
			decimal restEnd = dt.SumFromDateE(row2.DateT, null, null);

			row2.RestBegin = restBegin;
			row2.RestEnd = restEnd;
			row2.Discount = dt.DiscountSum(row2.DateF, row2.DateT);

			ds.Info.Rows.Add(row2);			

			DataLoader.GetInputData(ds.DataInput,  ConnectionString, row2.DateF, row2.DateT);
			DataLoader.GetOutputData(ds.DataOutput, ConnectionString, row2.DateF, row2.DateT);
			

			PrintForm frm = new PrintForm(ds, 0, (decimal)restBegin, (decimal)restEnd);
			// CommonProperty must hold a string or null here, or the cast throws.
			string tmp = (string)CommonProperty;
			frm.InitReport(tmp);
			// Sharing this form's MdiParent opens the report as a sibling MDI child, and this form
			// stays open.
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}
	}
}
