namespace GarlaTo.Export_1C {
    partial class LedgerAccount {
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
            this.labelParent = new System.Windows.Forms.Label();
            this.textBoxParent = new System.Windows.Forms.TextBox();
            this.labelAccountNumber = new System.Windows.Forms.Label();
            this.textBoxAccountNumber = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelParent
            // 
            this.labelParent.AutoSize = true;
            this.labelParent.Location = new System.Drawing.Point( 12, 15 );
            this.labelParent.Name = "labelParent";
            this.labelParent.Text = "Родительский счёт";
            // 
            // textBoxParent
            // 
            this.textBoxParent.Location = new System.Drawing.Point( 130, 12 );
            this.textBoxParent.Name = "textBoxParent";
            this.textBoxParent.ReadOnly = true;
            this.textBoxParent.Size = new System.Drawing.Size( 300, 20 );
            this.textBoxParent.TabStop = false;
            // 
            // labelAccountNumber
            // 
            this.labelAccountNumber.AutoSize = true;
            this.labelAccountNumber.Location = new System.Drawing.Point( 12, 41 );
            this.labelAccountNumber.Name = "labelAccountNumber";
            this.labelAccountNumber.Text = "Счёт";
            // 
            // textBoxAccountNumber
            // 
            this.textBoxAccountNumber.Location = new System.Drawing.Point( 130, 38 );
            this.textBoxAccountNumber.MaxLength = 20;
            this.textBoxAccountNumber.Name = "textBoxAccountNumber";
            this.textBoxAccountNumber.Size = new System.Drawing.Size( 100, 20 );
            this.textBoxAccountNumber.TabIndex = 0;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point( 12, 67 );
            this.labelName.Name = "labelName";
            this.labelName.Text = "Название";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point( 130, 64 );
            this.textBoxName.MaxLength = 150;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size( 300, 20 );
            this.textBoxName.TabIndex = 1;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point( 12, 93 );
            this.labelNote.Name = "labelNote";
            this.labelNote.Text = "Примечание";
            // 
            // textBoxNote
            // 
            this.textBoxNote.Location = new System.Drawing.Point( 130, 90 );
            this.textBoxNote.MaxLength = 250;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size( 300, 20 );
            this.textBoxNote.TabIndex = 2;
            // 
            // buttonAccept
            // 
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point( 274, 124 );
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size( 75, 23 );
            this.buttonAccept.TabIndex = 3;
            this.buttonAccept.Text = "Сохранить";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 355, 124 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Отменить";
            // 
            // LedgerAccount
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 442, 159 );
            this.Controls.Add( this.labelParent );
            this.Controls.Add( this.textBoxParent );
            this.Controls.Add( this.labelAccountNumber );
            this.Controls.Add( this.textBoxAccountNumber );
            this.Controls.Add( this.labelName );
            this.Controls.Add( this.textBoxName );
            this.Controls.Add( this.labelNote );
            this.Controls.Add( this.textBoxNote );
            this.Controls.Add( this.buttonAccept );
            this.Controls.Add( this.buttonCancel );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LedgerAccount";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Счёт";
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelParent;
        private System.Windows.Forms.TextBox textBoxParent;
        private System.Windows.Forms.Label labelAccountNumber;
        private System.Windows.Forms.TextBox textBoxAccountNumber;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonCancel;
    }
}
