namespace RalteRex {
    using System;


    /// <summary>
    ///'Form1' class.
    ///</summary>
    public partial class Form1 : System.Windows.Forms.Form {

        // Form overrides Dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }
#region Windows Form Designer generated code

        private static Form1 defaultInstance;

        internal System.Windows.Forms.TabControl TabControl1;
        internal System.Windows.Forms.TabPage TabPage3;
        internal System.Windows.Forms.TabPage TabPage5;
        internal System.Windows.Forms.TextBox uuid;
        internal System.Windows.Forms.TextBox invoiceHash;
        internal System.Windows.Forms.TextBox invoice;
        internal System.Windows.Forms.TextBox uuid_CLR;
        internal System.Windows.Forms.TextBox invoiceHash_CLR;
        internal System.Windows.Forms.TextBox CLEARED;
        internal System.Windows.Forms.TextBox uuid2;
        internal System.Windows.Forms.TextBox invoiceHash2;
        internal System.Windows.Forms.TextBox invoice2;
        internal System.Windows.Forms.TextBox Authorization;
        internal System.Windows.Forms.TextBox TextResult;
        internal System.Windows.Forms.Button ButtV2;
        internal System.Windows.Forms.Button Button5;
        internal System.Windows.Forms.Button Button4;

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            TabControl1 = new System.Windows.Forms.TabControl();
            TabPage3 = new System.Windows.Forms.TabPage();
            TabPage5 = new System.Windows.Forms.TabPage();
            uuid = new System.Windows.Forms.TextBox();
            invoiceHash = new System.Windows.Forms.TextBox();
            invoice = new System.Windows.Forms.TextBox();
            uuid_CLR = new System.Windows.Forms.TextBox();
            invoiceHash_CLR = new System.Windows.Forms.TextBox();
            CLEARED = new System.Windows.Forms.TextBox();
            uuid2 = new System.Windows.Forms.TextBox();
            invoiceHash2 = new System.Windows.Forms.TextBox();
            invoice2 = new System.Windows.Forms.TextBox();
            Authorization = new System.Windows.Forms.TextBox();
            TextResult = new System.Windows.Forms.TextBox();
            ButtV2 = new System.Windows.Forms.Button();
            Button5 = new System.Windows.Forms.Button();
            Button4 = new System.Windows.Forms.Button();
            TabControl1.SuspendLayout();
            TabPage3.SuspendLayout();
            TabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl1
            // 
            TabControl1.Controls.Add(TabPage3);
            TabControl1.Controls.Add(TabPage5);
            TabControl1.Location = new System.Drawing.Point(12, 44);
            TabControl1.Name = "TabControl1";
            TabControl1.SelectedIndex = 0;
            TabControl1.Size = new System.Drawing.Size(760, 380);
            TabControl1.TabIndex = 1;
            // 
            // TabPage3
            // 
            TabPage3.Controls.Add(uuid);
            TabPage3.Controls.Add(invoiceHash);
            TabPage3.Controls.Add(invoice);
            TabPage3.Controls.Add(uuid_CLR);
            TabPage3.Controls.Add(invoiceHash_CLR);
            TabPage3.Controls.Add(CLEARED);
            TabPage3.Controls.Add(ButtV2);
            TabPage3.Controls.Add(Button5);
            TabPage3.Location = new System.Drawing.Point(4, 24);
            TabPage3.Name = "TabPage3";
            TabPage3.Size = new System.Drawing.Size(752, 352);
            TabPage3.Text = "Reporting / Clearance";
            TabPage3.UseVisualStyleBackColor = true;
            // 
            // uuid
            // 
            uuid.Location = new System.Drawing.Point(12, 20);
            uuid.Name = "uuid";
            uuid.Size = new System.Drawing.Size(560, 26);
            uuid.TabIndex = 2;
            // 
            // invoiceHash
            // 
            invoiceHash.Location = new System.Drawing.Point(12, 60);
            invoiceHash.Name = "invoiceHash";
            invoiceHash.Size = new System.Drawing.Size(560, 26);
            invoiceHash.TabIndex = 3;
            // 
            // invoice
            // 
            invoice.Location = new System.Drawing.Point(12, 100);
            invoice.Multiline = true;
            invoice.Name = "invoice";
            invoice.Size = new System.Drawing.Size(560, 26);
            invoice.TabIndex = 4;
            // 
            // uuid_CLR
            // 
            uuid_CLR.Location = new System.Drawing.Point(12, 200);
            uuid_CLR.Name = "uuid_CLR";
            uuid_CLR.Size = new System.Drawing.Size(560, 26);
            uuid_CLR.TabIndex = 5;
            // 
            // invoiceHash_CLR
            // 
            invoiceHash_CLR.Location = new System.Drawing.Point(12, 240);
            invoiceHash_CLR.Name = "invoiceHash_CLR";
            invoiceHash_CLR.Size = new System.Drawing.Size(560, 26);
            invoiceHash_CLR.TabIndex = 6;
            // 
            // CLEARED
            // 
            CLEARED.Location = new System.Drawing.Point(12, 280);
            CLEARED.Multiline = true;
            CLEARED.Name = "CLEARED";
            CLEARED.Size = new System.Drawing.Size(560, 26);
            CLEARED.TabIndex = 7;
            // 
            // ButtV2
            // 
            ButtV2.Location = new System.Drawing.Point(590, 100);
            ButtV2.Name = "ButtV2";
            ButtV2.Size = new System.Drawing.Size(150, 29);
            ButtV2.TabIndex = 8;
            ButtV2.Text = "Reporting API V2";
            ButtV2.UseVisualStyleBackColor = true;
            ButtV2.Click += new System.EventHandler(ButtV2_Click);
            // 
            // Button5
            // 
            Button5.Location = new System.Drawing.Point(590, 280);
            Button5.Name = "Button5";
            Button5.Size = new System.Drawing.Size(150, 29);
            Button5.TabIndex = 9;
            Button5.Text = "Clearance API";
            Button5.UseVisualStyleBackColor = true;
            Button5.Click += new System.EventHandler(Button5_Click);
            // 
            // TabPage5
            // 
            TabPage5.Controls.Add(uuid2);
            TabPage5.Controls.Add(invoiceHash2);
            TabPage5.Controls.Add(invoice2);
            TabPage5.Controls.Add(Button4);
            TabPage5.Location = new System.Drawing.Point(4, 24);
            TabPage5.Name = "TabPage5";
            TabPage5.Size = new System.Drawing.Size(752, 352);
            TabPage5.Text = "Compliance invoices";
            TabPage5.UseVisualStyleBackColor = true;
            // 
            // uuid2
            // 
            uuid2.Location = new System.Drawing.Point(12, 20);
            uuid2.Name = "uuid2";
            uuid2.Size = new System.Drawing.Size(560, 26);
            uuid2.TabIndex = 10;
            // 
            // invoiceHash2
            // 
            invoiceHash2.Location = new System.Drawing.Point(12, 60);
            invoiceHash2.Name = "invoiceHash2";
            invoiceHash2.Size = new System.Drawing.Size(560, 26);
            invoiceHash2.TabIndex = 11;
            // 
            // invoice2
            // 
            invoice2.Location = new System.Drawing.Point(12, 100);
            invoice2.Multiline = true;
            invoice2.Name = "invoice2";
            invoice2.Size = new System.Drawing.Size(560, 26);
            invoice2.TabIndex = 12;
            // 
            // Button4
            // 
            Button4.Location = new System.Drawing.Point(590, 100);
            Button4.Name = "Button4";
            Button4.Size = new System.Drawing.Size(150, 29);
            Button4.TabIndex = 13;
            Button4.Text = "Compliance invoice";
            Button4.UseVisualStyleBackColor = true;
            Button4.Click += new System.EventHandler(Button4_Click);
            // 
            // Authorization
            // 
            Authorization.Location = new System.Drawing.Point(12, 12);
            Authorization.Name = "Authorization";
            Authorization.Size = new System.Drawing.Size(760, 26);
            Authorization.TabIndex = 0;
            // 
            // TextResult
            // 
            TextResult.Location = new System.Drawing.Point(12, 430);
            TextResult.Multiline = true;
            TextResult.Name = "TextResult";
            TextResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            TextResult.Size = new System.Drawing.Size(760, 120);
            TextResult.TabIndex = 14;
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(TextResult);
            this.Controls.Add(TabControl1);
            this.Controls.Add(Authorization);
            this.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            TabControl1.ResumeLayout(false);
            TabPage3.ResumeLayout(false);
            TabPage3.PerformLayout();
            TabPage5.ResumeLayout(false);
            TabPage5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
#endregion
    }
}
