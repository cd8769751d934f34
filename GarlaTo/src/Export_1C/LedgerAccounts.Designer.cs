namespace GarlaTo.Export_1C {
    partial class LedgerAccounts {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            GarlaTo.Tree.TreeColumn treeColumn1 = new GarlaTo.Tree.TreeColumn();
            GarlaTo.Tree.TreeColumn treeColumn2 = new GarlaTo.Tree.TreeColumn();
            GarlaTo.Tree.TreeColumn treeColumn3 = new GarlaTo.Tree.TreeColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LedgerAccounts ) );
            this.treeView = new GarlaTo.Tree.TreeView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeStateIcon = new GarlaTo.Tree.NodeControls.NodeStateIcon();
            this.nodeTextBoxAccountNumber = new GarlaTo.Tree.NodeControls.NodeTextBox();
            this.nodeTextBoxName = new GarlaTo.Tree.NodeControls.NodeTextBox();
            this.nodeTextBoxNote = new GarlaTo.Tree.NodeControls.NodeTextBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonInsert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.export_1C = new GarlaTo.DataSets.Export_1C();
            this.ledgerAccountsBindingSource = new System.Windows.Forms.BindingSource( this.components );
            this.ledgerAccountsTableAdapter = new GarlaTo.DataSets.Export_1CTableAdapters.LedgerAccountsTableAdapter();
            this.contextMenuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.export_1C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledgerAccountsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.SystemColors.Window;
            treeColumn1.Header = "Счёт";
            treeColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn1.Width = 100;
            treeColumn2.Header = "Название";
            treeColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn2.Width = 250;
            treeColumn3.Header = "Примечание";
            treeColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn3.Width = 200;
            this.treeView.Columns.Add( treeColumn1 );
            this.treeView.Columns.Add( treeColumn2 );
            this.treeView.Columns.Add( treeColumn3 );
            this.treeView.ContextMenuStrip = this.contextMenuStrip;
            this.treeView.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeView.FullRowSelect = true;
            this.treeView.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeView.Location = new System.Drawing.Point( 0, 25 );
            this.treeView.Model = null;
            this.treeView.Name = "treeView";
            this.treeView.NodeControls.Add( this.nodeStateIcon );
            this.treeView.NodeControls.Add( this.nodeTextBoxAccountNumber );
            this.treeView.NodeControls.Add( this.nodeTextBoxName );
            this.treeView.NodeControls.Add( this.nodeTextBoxNote );
            this.treeView.SelectedNode = null;
            this.treeView.Size = new System.Drawing.Size( 600, 319 );
            this.treeView.TabIndex = 0;
            this.treeView.Text = "treeView";
            this.treeView.UseColumns = true;
            this.treeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.treeView_MouseDoubleClick );
            this.treeView.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.treeView_KeyPress );
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.insertToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.deleteToolStripMenuItem} );
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size( 140, 70 );
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler( this.contextMenuStrip_Opening );
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new System.Drawing.Size( 139, 22 );
            this.insertToolStripMenuItem.Text = "Создать";
            this.insertToolStripMenuItem.Click += new System.EventHandler( this.toolStripInsert_Click );
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size( 139, 22 );
            this.updateToolStripMenuItem.Text = "Исправить";
            this.updateToolStripMenuItem.Click += new System.EventHandler( this.toolStripUpdate_Click );
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size( 139, 22 );
            this.deleteToolStripMenuItem.Text = "Удалить";
            this.deleteToolStripMenuItem.Click += new System.EventHandler( this.toolStripDelete_Click );
            // 
            // nodeTextBoxAccountNumber
            // 
            this.nodeTextBoxAccountNumber.DataPropertyName = "AccountNumber";
            // 
            // nodeTextBoxName
            // 
            this.nodeTextBoxName.Column = 1;
            this.nodeTextBoxName.DataPropertyName = "Name";
            // 
            // nodeTextBoxNote
            // 
            this.nodeTextBoxNote.Column = 2;
            this.nodeTextBoxNote.DataPropertyName = "Note";
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonInsert,
            this.toolStripButtonUpdate,
            this.toolStripButtonDelete} );
            this.toolStrip.Location = new System.Drawing.Point( 0, 0 );
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size( 600, 25 );
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip";
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Image = ( (System.Drawing.Image)( resources.GetObject( "toolStripButtonRefresh.Image" ) ) );
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size( 77, 22 );
            this.toolStripButtonRefresh.Text = "Обновить";
            this.toolStripButtonRefresh.Click += new System.EventHandler( this.toolStripRefresh_Click );
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
            // 
            // toolStripButtonInsert
            // 
            this.toolStripButtonInsert.Image = ( (System.Drawing.Image)( resources.GetObject( "toolStripButtonInsert.Image" ) ) );
            this.toolStripButtonInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInsert.Name = "toolStripButtonInsert";
            this.toolStripButtonInsert.Size = new System.Drawing.Size( 70, 22 );
            this.toolStripButtonInsert.Text = "Создать";
            this.toolStripButtonInsert.Click += new System.EventHandler( this.toolStripInsert_Click );
            // 
            // toolStripButtonUpdate
            // 
            this.toolStripButtonUpdate.Image = ( (System.Drawing.Image)( resources.GetObject( "toolStripButtonUpdate.Image" ) ) );
            this.toolStripButtonUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUpdate.Name = "toolStripButtonUpdate";
            this.toolStripButtonUpdate.Size = new System.Drawing.Size( 81, 22 );
            this.toolStripButtonUpdate.Text = "Исправить";
            this.toolStripButtonUpdate.Click += new System.EventHandler( this.toolStripUpdate_Click );
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.Image = ( (System.Drawing.Image)( resources.GetObject( "toolStripButtonDelete.Image" ) ) );
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size( 71, 22 );
            this.toolStripButtonDelete.Text = "Удалить";
            this.toolStripButtonDelete.Click += new System.EventHandler( this.toolStripDelete_Click );
            // 
            // export_1C
            // 
            this.export_1C.DataSetName = "Export_1C";
            this.export_1C.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ledgerAccountsBindingSource
            // 
            this.ledgerAccountsBindingSource.DataMember = "LedgerAccounts";
            this.ledgerAccountsBindingSource.DataSource = this.export_1C;
            // 
            // ledgerAccountsTableAdapter
            // 
            this.ledgerAccountsTableAdapter.ClearBeforeFill = true;
            // 
            // LedgerAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 600, 344 );
            this.Controls.Add( this.treeView );
            this.Controls.Add( this.toolStrip );
            this.Name = "LedgerAccounts";
            this.ShowInTaskbar = false;
            this.Text = "План счетов";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.LedgerAccounts_FormClosed );
            this.Load += new System.EventHandler( this.LedgerAccounts_Load );
            this.contextMenuStrip.ResumeLayout( false );
            this.toolStrip.ResumeLayout( false );
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.export_1C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledgerAccountsBindingSource)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private GarlaTo.Tree.NodeControls.NodeTextBox nodeTextBoxName;
        private GarlaTo.Tree.NodeControls.NodeTextBox nodeTextBoxNote;
        internal GarlaTo.DataSets.Export_1C export_1C;
        internal System.Windows.Forms.BindingSource ledgerAccountsBindingSource;
        internal GarlaTo.DataSets.Export_1CTableAdapters.LedgerAccountsTableAdapter ledgerAccountsTableAdapter;
        private GarlaTo.Tree.NodeControls.NodeTextBox nodeTextBoxAccountNumber;
        private GarlaTo.Tree.NodeControls.NodeStateIcon nodeStateIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonInsert;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpdate;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        internal GarlaTo.Tree.TreeView treeView;
    }
}
