namespace RalteRex {
    using System;
    
    
    /// <summary>
    ///'invoiceXML' class.
    ///</summary>
    public partial class invoiceXML : System.Windows.Forms.Form {
        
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
        
        private static invoiceXML defaultInstance;

        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox privateKey;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox certificateContent;
        internal System.Windows.Forms.TextBox TextBox1;
        internal System.Windows.Forms.Button Button6;
        internal System.Windows.Forms.Button Button5;
        internal System.Windows.Forms.Button Button4;
        internal System.Windows.Forms.Button Button3;
        internal System.Windows.Forms.Button Button2;
        internal System.Windows.Forms.Button Button1;
        internal System.Windows.Forms.Button Button7;
        internal System.Windows.Forms.TextBox FATORA;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox Patchuser;
        internal System.Windows.Forms.Button Button8;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog_XML;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.TextBox TextQR;
        public System.Windows.Forms.PictureBox imgQR;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label8;
        public System.Windows.Forms.ComboBox InvoiceTypeCodeCOM;
        public System.Windows.Forms.ComboBox ComPIH;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.TextBox CRNSJ;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox Teidtax;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.TextBox TextActualDeliveryDate;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.TextBox TextBLatestDeliveryDate;
        internal System.Windows.Forms.Label Label13;
        public System.Windows.Forms.ComboBox CombocacPaymentMeans;
        internal System.Windows.Forms.Label Label14;
        public System.Windows.Forms.ComboBox CombTAXRE;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.TextBox TextPercent;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.TextBox TexTaxTotal;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.TextBox TexTaxableAmount;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.TextBox TexcbcTaxExclusiveAmountcurrencyIDSAR;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.TextBox TextcbcTaxInclusiveAmountcurrencyIDSAR;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.TextBox TexcbcAllowanceTotalAmountcurrencyIDSAR;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.TextBox TextcbcPrepaidAmountcurrencyIDSAR;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.TextBox TexcbcPayableAmountcurrencyIDSAR;
        internal System.Windows.Forms.TextBox UUIDte;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Button ButREP;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.Label Label26;
        internal System.Windows.Forms.Label Label27;
        internal System.Windows.Forms.DataGridView Databarcood;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn6;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn7;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn8;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn9;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn10;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn11;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn12;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.TextBox cbcRegistrationNametext;
        internal System.Windows.Forms.Button Butsaveqr;
        internal System.Windows.Forms.CheckBox Checkasm;
        internal System.Windows.Forms.CheckBox Cheline;
        internal System.Windows.Forms.CheckBox Chectottax;
        internal System.Windows.Forms.Label Label29;
        internal System.Windows.Forms.TextBox Referencetotheinvoice;
        internal System.Windows.Forms.Label Label30;
        internal System.Windows.Forms.Label Label31;
        internal System.Windows.Forms.TextBox InstructionNote;
        internal System.Windows.Forms.Button Button9;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        internal System.Windows.Forms.Button Button10;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog2;
        internal System.Windows.Forms.Button Buttcle;
        internal System.Windows.Forms.Button Bsher;
        public System.Windows.Forms.TextBox TextH;
        internal System.Windows.Forms.TextBox TextSharedTypeCodes;
        internal System.Windows.Forms.CheckBox Checopen;
        internal System.Windows.Forms.TextBox TexASKZEROR;

        // Required by the Windows Form Designer
        private System.ComponentModel.Container components = null;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(invoiceXML));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            Label2 = new System.Windows.Forms.Label();
            privateKey = new System.Windows.Forms.TextBox();
            Label1 = new System.Windows.Forms.Label();
            certificateContent = new System.Windows.Forms.TextBox();
            TextBox1 = new System.Windows.Forms.TextBox();
            Button6 = new System.Windows.Forms.Button();
            Button5 = new System.Windows.Forms.Button();
            Button4 = new System.Windows.Forms.Button();
            Button3 = new System.Windows.Forms.Button();
            Button2 = new System.Windows.Forms.Button();
            Button1 = new System.Windows.Forms.Button();
            Button7 = new System.Windows.Forms.Button();
            FATORA = new System.Windows.Forms.TextBox();
            Label3 = new System.Windows.Forms.Label();
            Label4 = new System.Windows.Forms.Label();
            Patchuser = new System.Windows.Forms.TextBox();
            Button8 = new System.Windows.Forms.Button();
            OpenFileDialog_XML = new System.Windows.Forms.OpenFileDialog();
            TextH = new System.Windows.Forms.TextBox();
            Label5 = new System.Windows.Forms.Label();
            Label6 = new System.Windows.Forms.Label();
            TextQR = new System.Windows.Forms.TextBox();
            imgQR = new System.Windows.Forms.PictureBox();
            InvoiceTypeCodeCOM = new System.Windows.Forms.ComboBox();
            Label7 = new System.Windows.Forms.Label();
            Label8 = new System.Windows.Forms.Label();
            ComPIH = new System.Windows.Forms.ComboBox();
            Label9 = new System.Windows.Forms.Label();
            CRNSJ = new System.Windows.Forms.TextBox();
            Label10 = new System.Windows.Forms.Label();
            Teidtax = new System.Windows.Forms.TextBox();
            Label11 = new System.Windows.Forms.Label();
            TextActualDeliveryDate = new System.Windows.Forms.TextBox();
            Label12 = new System.Windows.Forms.Label();
            TextBLatestDeliveryDate = new System.Windows.Forms.TextBox();
            Label13 = new System.Windows.Forms.Label();
            CombocacPaymentMeans = new System.Windows.Forms.ComboBox();
            Label14 = new System.Windows.Forms.Label();
            CombTAXRE = new System.Windows.Forms.ComboBox();
            Label15 = new System.Windows.Forms.Label();
            TextPercent = new System.Windows.Forms.TextBox();
            Label16 = new System.Windows.Forms.Label();
            Label17 = new System.Windows.Forms.Label();
            TexTaxTotal = new System.Windows.Forms.TextBox();
            Label18 = new System.Windows.Forms.Label();
            TexTaxableAmount = new System.Windows.Forms.TextBox();
            Label19 = new System.Windows.Forms.Label();
            TexcbcTaxExclusiveAmountcurrencyIDSAR = new System.Windows.Forms.TextBox();
            Label20 = new System.Windows.Forms.Label();
            TextcbcTaxInclusiveAmountcurrencyIDSAR = new System.Windows.Forms.TextBox();
            Label21 = new System.Windows.Forms.Label();
            TexcbcAllowanceTotalAmountcurrencyIDSAR = new System.Windows.Forms.TextBox();
            Label22 = new System.Windows.Forms.Label();
            TextcbcPrepaidAmountcurrencyIDSAR = new System.Windows.Forms.TextBox();
            Label23 = new System.Windows.Forms.Label();
            TexcbcPayableAmountcurrencyIDSAR = new System.Windows.Forms.TextBox();
            UUIDte = new System.Windows.Forms.TextBox();
            Label24 = new System.Windows.Forms.Label();
            ButREP = new System.Windows.Forms.Button();
            Label25 = new System.Windows.Forms.Label();
            Label26 = new System.Windows.Forms.Label();
            Label27 = new System.Windows.Forms.Label();
            Databarcood = new System.Windows.Forms.DataGridView();
            DataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Label28 = new System.Windows.Forms.Label();
            cbcRegistrationNametext = new System.Windows.Forms.TextBox();
            Butsaveqr = new System.Windows.Forms.Button();
            Checkasm = new System.Windows.Forms.CheckBox();
            Cheline = new System.Windows.Forms.CheckBox();
            Chectottax = new System.Windows.Forms.CheckBox();
            Label29 = new System.Windows.Forms.Label();
            Referencetotheinvoice = new System.Windows.Forms.TextBox();
            Label30 = new System.Windows.Forms.Label();
            Label31 = new System.Windows.Forms.Label();
            InstructionNote = new System.Windows.Forms.TextBox();
            Button9 = new System.Windows.Forms.Button();
            OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            Button10 = new System.Windows.Forms.Button();
            OpenFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            Buttcle = new System.Windows.Forms.Button();
            Bsher = new System.Windows.Forms.Button();
            TextSharedTypeCodes = new System.Windows.Forms.TextBox();
            Checopen = new System.Windows.Forms.CheckBox();
            TexASKZEROR = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)imgQR).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Databarcood).BeginInit();
            this.SuspendLayout();
            // 
            // Label2
            // 
            Label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Label2.AutoSize = true;
            Label2.ForeColor = System.Drawing.Color.Red;
            Label2.Location = new System.Drawing.Point(640, 187);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(80, 22);
            Label2.TabIndex = 15;
            Label2.Text = "private Key";
            // 
            // privateKey
            // 
            privateKey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            privateKey.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            privateKey.Location = new System.Drawing.Point(640, 206);
            privateKey.Multiline = true;
            privateKey.Name = "privateKey";
            privateKey.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            privateKey.Size = new System.Drawing.Size(332, 71);
            privateKey.TabIndex = 14;
            privateKey.Text = "YOUR_PRIVATE_KEY";
            privateKey.TextChanged += new System.EventHandler(privateKey_TextChanged);
            // 
            // Label1
            // 
            Label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Label1.AutoSize = true;
            Label1.ForeColor = System.Drawing.Color.Red;
            Label1.Location = new System.Drawing.Point(979, 191);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(116, 22);
            Label1.TabIndex = 13;
            Label1.Text = "certificateContent";
            // 
            // certificateContent
            // 
            certificateContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            certificateContent.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            certificateContent.Location = new System.Drawing.Point(978, 209);
            certificateContent.Multiline = true;
            certificateContent.Name = "certificateContent";
            certificateContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            certificateContent.Size = new System.Drawing.Size(413, 66);
            certificateContent.TabIndex = 12;
            certificateContent.Text = resources.GetString("certificateContent.Text");
            certificateContent.TextChanged += new System.EventHandler(certificateContent_TextChanged);
            // 
            // TextBox1
            // 
            TextBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TextBox1.BackColor = System.Drawing.Color.Black;
            TextBox1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            TextBox1.ForeColor = System.Drawing.Color.White;
            TextBox1.Location = new System.Drawing.Point(14, 624);
            TextBox1.Multiline = true;
            TextBox1.Name = "TextBox1";
            TextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            TextBox1.Size = new System.Drawing.Size(554, 106);
            TextBox1.TabIndex = 11;
            TextBox1.DoubleClick += new System.EventHandler(TextBox1_DoubleClick);
            // 
            // Button6
            // 
            Button6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Button6.Location = new System.Drawing.Point(718, 576);
            Button6.Name = "Button6";
            Button6.Size = new System.Drawing.Size(156, 29);
            Button6.TabIndex = 21;
            Button6.Text = "Signing E-Invoice ";
            Button6.UseVisualStyleBackColor = true;
            Button6.Click += new System.EventHandler(Button6_Click);
            // 
            // Button5
            // 
            Button5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Button5.Location = new System.Drawing.Point(774, 467);
            Button5.Name = "Button5";
            Button5.Size = new System.Drawing.Size(111, 30);
            Button5.TabIndex = 20;
            Button5.Text = "Validating E-Invoice";
            Button5.UseVisualStyleBackColor = true;
            Button5.Click += new System.EventHandler(Button5_Click);
            // 
            // Button4
            // 
            Button4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Button4.Location = new System.Drawing.Point(774, 438);
            Button4.Name = "Button4";
            Button4.Size = new System.Drawing.Size(111, 30);
            Button4.TabIndex = 19;
            Button4.Text = "Validating QR";
            Button4.UseVisualStyleBackColor = true;
            Button4.Click += new System.EventHandler(Button4_Click);
            // 
            // Button3
            // 
            Button3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Button3.Location = new System.Drawing.Point(774, 409);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(111, 30);
            Button3.TabIndex = 18;
            Button3.Text = "Validating Hashing";
            Button3.UseVisualStyleBackColor = true;
            Button3.Click += new System.EventHandler(Button3_Click);
            // 
            // Button2
            // 
            Button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Button2.Location = new System.Drawing.Point(706, 337);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(64, 27);
            Button2.TabIndex = 17;
            Button2.Text = "QR";
            Button2.UseVisualStyleBackColor = true;
            Button2.Click += new System.EventHandler(Button2_Click);
            // 
            // Button1
            // 
            Button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Button1.Location = new System.Drawing.Point(706, 310);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(64, 27);
            Button1.TabIndex = 16;
            Button1.Text = "HASH";
            Button1.UseVisualStyleBackColor = true;
            Button1.Click += new System.EventHandler(Button1_Click);
            // 
            // Button7
            // 
            Button7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Button7.Location = new System.Drawing.Point(718, 533);
            Button7.Name = "Button7";
            Button7.Size = new System.Drawing.Size(156, 37);
            Button7.TabIndex = 22;
            Button7.Text = "Create fatora xml 0200000";
            Button7.UseVisualStyleBackColor = true;
            Button7.Click += new System.EventHandler(Button7_Click);
            // 
            // FATORA
            // 
            FATORA.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            FATORA.BackColor = System.Drawing.Color.Black;
            FATORA.Font = new System.Drawing.Font("Arial", 9.75f);
            FATORA.ForeColor = System.Drawing.Color.White;
            FATORA.Location = new System.Drawing.Point(20, 494);
            FATORA.Multiline = true;
            FATORA.Name = "FATORA";
            FATORA.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            FATORA.Size = new System.Drawing.Size(554, 108);
            FATORA.TabIndex = 23;
            FATORA.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(FATORA_MouseDoubleClick);
            // 
            // Label3
            // 
            Label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            Label3.AutoSize = true;
            Label3.ForeColor = System.Drawing.Color.Red;
            Label3.Location = new System.Drawing.Point(23, 475);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(227, 22);
            Label3.TabIndex = 24;
            Label3.Text = "Create xml fatoora for ZATCA UBL";
            // 
            // Label4
            // 
            Label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            Label4.AutoSize = true;
            Label4.ForeColor = System.Drawing.Color.Red;
            Label4.Location = new System.Drawing.Point(17, 605);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(312, 22);
            Label4.TabIndex = 25;
            Label4.Text = "Event for xml  Signing E-Invoice ...HASH...QR...|";
            // 
            // Patchuser
            // 
            Patchuser.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Patchuser.BackColor = System.Drawing.Color.White;
            Patchuser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Patchuser.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
            Patchuser.ForeColor = System.Drawing.Color.Red;
            Patchuser.Location = new System.Drawing.Point(852, 708);
            Patchuser.MaxLength = 99;
            Patchuser.Name = "Patchuser";
            Patchuser.ReadOnly = true;
            Patchuser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Patchuser.Size = new System.Drawing.Size(520, 26);
            Patchuser.TabIndex = 839;
            Patchuser.TabStop = false;
            Patchuser.Text = "  ";
            Patchuser.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Button8
            // 
            Button8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Button8.Location = new System.Drawing.Point(649, 707);
            Button8.Name = "Button8";
            Button8.Size = new System.Drawing.Size(189, 27);
            Button8.TabIndex = 840;
            Button8.Text = "Browse file XML and open Sig";
            Button8.UseVisualStyleBackColor = true;
            Button8.Click += new System.EventHandler(Button8_Click);
            // 
            // OpenFileDialog_XML
            // 
            OpenFileDialog_XML.FileName = "OpenFileDialog1";
            // 
            // TextH
            // 
            TextH.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            TextH.BackColor = System.Drawing.Color.White;
            TextH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TextH.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            TextH.ForeColor = System.Drawing.Color.Green;
            TextH.Location = new System.Drawing.Point(862, 309);
            TextH.MaxLength = 99;
            TextH.Name = "TextH";
            TextH.ReadOnly = true;
            TextH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TextH.Size = new System.Drawing.Size(529, 26);
            TextH.TabIndex = 841;
            TextH.TabStop = false;
            TextH.Text = "  ";
            // 
            // Label5
            // 
            Label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Label5.AutoSize = true;
            Label5.ForeColor = System.Drawing.Color.Black;
            Label5.Location = new System.Drawing.Point(801, 308);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(56, 22);
            Label5.TabIndex = 842;
            Label5.Text = "HASH :";
            // 
            // Label6
            // 
            Label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Label6.AutoSize = true;
            Label6.ForeColor = System.Drawing.Color.Black;
            Label6.Location = new System.Drawing.Point(813, 333);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(39, 22);
            Label6.TabIndex = 844;
            Label6.Text = "QR :";
            // 
            // TextQR
            // 
            TextQR.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            TextQR.BackColor = System.Drawing.Color.White;
            TextQR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TextQR.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            TextQR.ForeColor = System.Drawing.Color.Green;
            TextQR.Location = new System.Drawing.Point(862, 339);
            TextQR.MaxLength = 99;
            TextQR.Multiline = true;
            TextQR.Name = "TextQR";
            TextQR.ReadOnly = true;
            TextQR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TextQR.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            TextQR.Size = new System.Drawing.Size(529, 65);
            TextQR.TabIndex = 843;
            TextQR.TabStop = false;
            // 
            // imgQR
            // 
            imgQR.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            imgQR.BackColor = System.Drawing.Color.White;
            imgQR.Location = new System.Drawing.Point(969, 431);
            imgQR.Name = "imgQR";
            imgQR.Size = new System.Drawing.Size(403, 233);
            imgQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            imgQR.TabIndex = 1148;
            imgQR.TabStop = false;
            // 
            // InvoiceTypeCodeCOM
            // 
            InvoiceTypeCodeCOM.ForeColor = System.Drawing.Color.Black;
            InvoiceTypeCodeCOM.FormattingEnabled = true;
            InvoiceTypeCodeCOM.Items.AddRange(new object[] {"388", "383", "381"});
            InvoiceTypeCodeCOM.Location = new System.Drawing.Point(144, 84);
            InvoiceTypeCodeCOM.Name = "InvoiceTypeCodeCOM";
            InvoiceTypeCodeCOM.Size = new System.Drawing.Size(50, 28);
            InvoiceTypeCodeCOM.TabIndex = 1149;
            InvoiceTypeCodeCOM.Text = "388";
            InvoiceTypeCodeCOM.SelectedIndexChanged += new System.EventHandler(InvoiceTypeCodeCOM_SelectedIndexChanged);
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.ForeColor = System.Drawing.Color.Black;
            Label7.Location = new System.Drawing.Point(14, 88);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(128, 22);
            Label7.TabIndex = 1150;
            Label7.Text = "InvoiceTypeCode :";
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.ForeColor = System.Drawing.Color.Black;
            Label8.Location = new System.Drawing.Point(-1, 228);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(138, 22);
            Label8.TabIndex = 1152;
            Label8.Text = "PIH NUM FATORA :";
            // 
            // ComPIH
            // 
            ComPIH.ForeColor = System.Drawing.Color.Black;
            ComPIH.FormattingEnabled = true;
            ComPIH.Items.AddRange(new object[] {"0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10"});
            ComPIH.Location = new System.Drawing.Point(141, 225);
            ComPIH.Name = "ComPIH";
            ComPIH.Size = new System.Drawing.Size(50, 28);
            ComPIH.TabIndex = 1151;
            ComPIH.Text = "0";
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.ForeColor = System.Drawing.Color.Black;
            Label9.Location = new System.Drawing.Point(65, 260);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(48, 22);
            Label9.TabIndex = 1154;
            Label9.Text = "CRN :";
            // 
            // CRNSJ
            // 
            CRNSJ.BackColor = System.Drawing.Color.White;
            CRNSJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CRNSJ.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            CRNSJ.ForeColor = System.Drawing.Color.Black;
            CRNSJ.Location = new System.Drawing.Point(144, 258);
            CRNSJ.MaxLength = 99;
            CRNSJ.Name = "CRNSJ";
            CRNSJ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            CRNSJ.Size = new System.Drawing.Size(137, 26);
            CRNSJ.TabIndex = 1153;
            CRNSJ.TabStop = false;
            CRNSJ.Text = "40000000000004";
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.ForeColor = System.Drawing.Color.Black;
            Label10.Location = new System.Drawing.Point(64, 283);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(62, 22);
            Label10.TabIndex = 1156;
            Label10.Text = "ID TAX :";
            // 
            // Teidtax
            // 
            Teidtax.BackColor = System.Drawing.Color.White;
            Teidtax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Teidtax.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            Teidtax.ForeColor = System.Drawing.Color.Black;
            Teidtax.Location = new System.Drawing.Point(144, 281);
            Teidtax.MaxLength = 99;
            Teidtax.Name = "Teidtax";
            Teidtax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Teidtax.Size = new System.Drawing.Size(137, 26);
            Teidtax.TabIndex = 1155;
            Teidtax.TabStop = false;
            Teidtax.Text = "300075588700003";
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.ForeColor = System.Drawing.Color.Black;
            Label11.Location = new System.Drawing.Point(8, 306);
            Label11.Name = "Label11";
            Label11.Size = new System.Drawing.Size(136, 22);
            Label11.TabIndex = 1158;
            Label11.Text = "ActualDeliveryDate :";
            // 
            // TextActualDeliveryDate
            // 
            TextActualDeliveryDate.BackColor = System.Drawing.Color.White;
            TextActualDeliveryDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TextActualDeliveryDate.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            TextActualDeliveryDate.ForeColor = System.Drawing.Color.Black;
            TextActualDeliveryDate.Location = new System.Drawing.Point(144, 304);
            TextActualDeliveryDate.MaxLength = 99;
            TextActualDeliveryDate.Name = "TextActualDeliveryDate";
            TextActualDeliveryDate.ReadOnly = true;
            TextActualDeliveryDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TextActualDeliveryDate.Size = new System.Drawing.Size(137, 26);
            TextActualDeliveryDate.TabIndex = 1157;
            TextActualDeliveryDate.TabStop = false;
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.ForeColor = System.Drawing.Color.Black;
            Label12.Location = new System.Drawing.Point(287, 307);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(135, 22);
            Label12.TabIndex = 1160;
            Label12.Text = "LatestDeliveryDate :";
            // 
            // TextBLatestDeliveryDate
            // 
            TextBLatestDeliveryDate.BackColor = System.Drawing.Color.White;
            TextBLatestDeliveryDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TextBLatestDeliveryDate.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            TextBLatestDeliveryDate.ForeColor = System.Drawing.Color.Black;
            TextBLatestDeliveryDate.Location = new System.Drawing.Point(428, 305);
            TextBLatestDeliveryDate.MaxLength = 99;
            TextBLatestDeliveryDate.Name = "TextBLatestDeliveryDate";
            TextBLatestDeliveryDate.ReadOnly = true;
            TextBLatestDeliveryDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TextBLatestDeliveryDate.Size = new System.Drawing.Size(120, 26);
            TextBLatestDeliveryDate.TabIndex = 1159;
            TextBLatestDeliveryDate.TabStop = false;
            // 
            // Label13
            // 
            Label13.AutoSize = true;
            Label13.ForeColor = System.Drawing.Color.Black;
            Label13.Location = new System.Drawing.Point(11, 334);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(152, 22);
            Label13.TabIndex = 1162;
            Label13.Text = "PaymentMeansCode :";
            // 
            // CombocacPaymentMeans
            // 
            CombocacPaymentMeans.ForeColor = System.Drawing.Color.Black;
            CombocacPaymentMeans.FormattingEnabled = true;
            CombocacPaymentMeans.Items.AddRange(new object[] {"10", "30", "42", "48", "1"});
            CombocacPaymentMeans.Location = new System.Drawing.Point(132, 330);
            CombocacPaymentMeans.Name = "CombocacPaymentMeans";
            CombocacPaymentMeans.Size = new System.Drawing.Size(59, 28);
            CombocacPaymentMeans.TabIndex = 1161;
            CombocacPaymentMeans.Text = "10";
            // 
            // Label14
            // 
            Label14.AutoSize = true;
            Label14.ForeColor = System.Drawing.Color.Black;
            Label14.Location = new System.Drawing.Point(11, 359);
            Label14.Name = "Label14";
            Label14.Size = new System.Drawing.Size(152, 22);
            Label14.TabIndex = 1164;
            Label14.Text = "PaymentMeansCode :";
            // 
            // CombTAXRE
            // 
            CombTAXRE.ForeColor = System.Drawing.Color.Black;
            CombTAXRE.FormattingEnabled = true;
            CombTAXRE.Items.AddRange(new object[] {"O", "E", "S", "Z"});
            CombTAXRE.Location = new System.Drawing.Point(132, 355);
            CombTAXRE.Name = "CombTAXRE";
            CombTAXRE.Size = new System.Drawing.Size(59, 28);
            CombTAXRE.TabIndex = 1163;
            CombTAXRE.Text = "S";
            CombTAXRE.SelectedIndexChanged += new System.EventHandler(CombTAXRE_SelectedIndexChanged);
            // 
            // Label15
            // 
            Label15.AutoSize = true;
            Label15.ForeColor = System.Drawing.Color.Black;
            Label15.Location = new System.Drawing.Point(57, 406);
            Label15.Name = "Label15";
            Label15.Size = new System.Drawing.Size(66, 22);
            Label15.TabIndex = 1166;
            Label15.Text = "Percent :";
            // 
            // TextPercent
            // 
            TextPercent.BackColor = System.Drawing.Color.White;
            TextPercent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TextPercent.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TextPercent.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            TextPercent.Location = new System.Drawing.Point(131, 406);
            TextPercent.MaxLength = 99;
            TextPercent.Name = "TextPercent";
            TextPercent.ReadOnly = true;
            TextPercent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TextPercent.Size = new System.Drawing.Size(60, 19);
            TextPercent.TabIndex = 1165;
            TextPercent.TabStop = false;
            TextPercent.Text = "15";
            // 
            // Label16
            // 
            Label16.AutoSize = true;
            Label16.ForeColor = System.Drawing.Color.Black;
            Label16.Location = new System.Drawing.Point(214, 385);
            Label16.Name = "Label16";
            Label16.Size = new System.Drawing.Size(22, 22);
            Label16.TabIndex = 1167;
            Label16.Text = "%";
            // 
            // Label17
            // 
            Label17.AutoSize = true;
            Label17.ForeColor = System.Drawing.Color.Black;
            Label17.Location = new System.Drawing.Point(58, 425);
            Label17.Name = "Label17";
            Label17.Size = new System.Drawing.Size(73, 22);
            Label17.TabIndex = 1169;
            Label17.Text = "TaxTotal :";
            // 
            // TexTaxTotal
            // 
            TexTaxTotal.BackColor = System.Drawing.Color.White;
            TexTaxTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TexTaxTotal.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TexTaxTotal.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            TexTaxTotal.Location = new System.Drawing.Point(132, 425);
            TexTaxTotal.MaxLength = 99;
            TexTaxTotal.Name = "TexTaxTotal";
            TexTaxTotal.ReadOnly = true;
            TexTaxTotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TexTaxTotal.Size = new System.Drawing.Size(60, 19);
            TexTaxTotal.TabIndex = 1168;
            TexTaxTotal.TabStop = false;
            TexTaxTotal.Text = "144.90";
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.ForeColor = System.Drawing.Color.Black;
            Label18.Location = new System.Drawing.Point(335, 332);
            Label18.Name = "Label18";
            Label18.Size = new System.Drawing.Size(118, 22);
            Label18.TabIndex = 1171;
            Label18.Text = "TaxableAmount :";
            // 
            // TexTaxableAmount
            // 
            TexTaxableAmount.BackColor = System.Drawing.Color.White;
            TexTaxableAmount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TexTaxableAmount.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TexTaxableAmount.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            TexTaxableAmount.Location = new System.Drawing.Point(484, 335);
            TexTaxableAmount.MaxLength = 99;
            TexTaxableAmount.Name = "TexTaxableAmount";
            TexTaxableAmount.ReadOnly = true;
            TexTaxableAmount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TexTaxableAmount.Size = new System.Drawing.Size(84, 19);
            TexTaxableAmount.TabIndex = 1170;
            TexTaxableAmount.TabStop = false;
            TexTaxableAmount.Text = "966.00";
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.ForeColor = System.Drawing.Color.Black;
            Label19.Location = new System.Drawing.Point(261, 356);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(217, 22);
            Label19.TabIndex = 1173;
            Label19.Text = "Tax Exclusive Amount currency :";
            // 
            // TexcbcTaxExclusiveAmountcurrencyIDSAR
            // 
            TexcbcTaxExclusiveAmountcurrencyIDSAR.BackColor = System.Drawing.Color.White;
            TexcbcTaxExclusiveAmountcurrencyIDSAR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TexcbcTaxExclusiveAmountcurrencyIDSAR.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TexcbcTaxExclusiveAmountcurrencyIDSAR.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            TexcbcTaxExclusiveAmountcurrencyIDSAR.Location = new System.Drawing.Point(483, 359);
            TexcbcTaxExclusiveAmountcurrencyIDSAR.MaxLength = 99;
            TexcbcTaxExclusiveAmountcurrencyIDSAR.Name = "TexcbcTaxExclusiveAmountcurrencyIDSAR";
            TexcbcTaxExclusiveAmountcurrencyIDSAR.ReadOnly = true;
            TexcbcTaxExclusiveAmountcurrencyIDSAR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TexcbcTaxExclusiveAmountcurrencyIDSAR.Size = new System.Drawing.Size(84, 19);
            TexcbcTaxExclusiveAmountcurrencyIDSAR.TabIndex = 1172;
            TexcbcTaxExclusiveAmountcurrencyIDSAR.TabStop = false;
            TexcbcTaxExclusiveAmountcurrencyIDSAR.Text = "964.00";
            // 
            // Label20
            // 
            Label20.AutoSize = true;
            Label20.ForeColor = System.Drawing.Color.Black;
            Label20.Location = new System.Drawing.Point(262, 381);
            Label20.Name = "Label20";
            Label20.Size = new System.Drawing.Size(208, 22);
            Label20.TabIndex = 1175;
            Label20.Text = "TaxInclusive Amount currency :";
            // 
            // TextcbcTaxInclusiveAmountcurrencyIDSAR
            // 
            TextcbcTaxInclusiveAmountcurrencyIDSAR.BackColor = System.Drawing.Color.White;
            TextcbcTaxInclusiveAmountcurrencyIDSAR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TextcbcTaxInclusiveAmountcurrencyIDSAR.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TextcbcTaxInclusiveAmountcurrencyIDSAR.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            TextcbcTaxInclusiveAmountcurrencyIDSAR.Location = new System.Drawing.Point(484, 384);
            TextcbcTaxInclusiveAmountcurrencyIDSAR.MaxLength = 99;
            TextcbcTaxInclusiveAmountcurrencyIDSAR.Name = "TextcbcTaxInclusiveAmountcurrencyIDSAR";
            TextcbcTaxInclusiveAmountcurrencyIDSAR.ReadOnly = true;
            TextcbcTaxInclusiveAmountcurrencyIDSAR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TextcbcTaxInclusiveAmountcurrencyIDSAR.Size = new System.Drawing.Size(84, 19);
            TextcbcTaxInclusiveAmountcurrencyIDSAR.TabIndex = 1174;
            TextcbcTaxInclusiveAmountcurrencyIDSAR.TabStop = false;
            TextcbcTaxInclusiveAmountcurrencyIDSAR.Text = "1108.90";
            // 
            // Label21
            // 
            Label21.AutoSize = true;
            Label21.ForeColor = System.Drawing.Color.Black;
            Label21.Location = new System.Drawing.Point(395, 450);
            Label21.Name = "Label21";
            Label21.Size = new System.Drawing.Size(72, 22);
            Label21.TabIndex = 1177;
            Label21.Text = "Discount :";
            // 
            // TexcbcAllowanceTotalAmountcurrencyIDSAR
            // 
            TexcbcAllowanceTotalAmountcurrencyIDSAR.BackColor = System.Drawing.Color.White;
            TexcbcAllowanceTotalAmountcurrencyIDSAR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TexcbcAllowanceTotalAmountcurrencyIDSAR.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TexcbcAllowanceTotalAmountcurrencyIDSAR.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            TexcbcAllowanceTotalAmountcurrencyIDSAR.Location = new System.Drawing.Point(483, 456);
            TexcbcAllowanceTotalAmountcurrencyIDSAR.MaxLength = 99;
            TexcbcAllowanceTotalAmountcurrencyIDSAR.Name = "TexcbcAllowanceTotalAmountcurrencyIDSAR";
            TexcbcAllowanceTotalAmountcurrencyIDSAR.ReadOnly = true;
            TexcbcAllowanceTotalAmountcurrencyIDSAR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TexcbcAllowanceTotalAmountcurrencyIDSAR.Size = new System.Drawing.Size(60, 19);
            TexcbcAllowanceTotalAmountcurrencyIDSAR.TabIndex = 1176;
            TexcbcAllowanceTotalAmountcurrencyIDSAR.TabStop = false;
            TexcbcAllowanceTotalAmountcurrencyIDSAR.Text = "2.00";
            // 
            // Label22
            // 
            Label22.AutoSize = true;
            Label22.ForeColor = System.Drawing.Color.Black;
            Label22.Location = new System.Drawing.Point(288, 405);
            Label22.Name = "Label22";
            Label22.Size = new System.Drawing.Size(179, 22);
            Label22.TabIndex = 1179;
            Label22.Text = "Prepaid Amount currency :";
            // 
            // TextcbcPrepaidAmountcurrencyIDSAR
            // 
            TextcbcPrepaidAmountcurrencyIDSAR.BackColor = System.Drawing.Color.White;
            TextcbcPrepaidAmountcurrencyIDSAR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TextcbcPrepaidAmountcurrencyIDSAR.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TextcbcPrepaidAmountcurrencyIDSAR.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            TextcbcPrepaidAmountcurrencyIDSAR.Location = new System.Drawing.Point(484, 408);
            TextcbcPrepaidAmountcurrencyIDSAR.MaxLength = 99;
            TextcbcPrepaidAmountcurrencyIDSAR.Name = "TextcbcPrepaidAmountcurrencyIDSAR";
            TextcbcPrepaidAmountcurrencyIDSAR.ReadOnly = true;
            TextcbcPrepaidAmountcurrencyIDSAR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TextcbcPrepaidAmountcurrencyIDSAR.Size = new System.Drawing.Size(84, 19);
            TextcbcPrepaidAmountcurrencyIDSAR.TabIndex = 1178;
            TextcbcPrepaidAmountcurrencyIDSAR.TabStop = false;
            TextcbcPrepaidAmountcurrencyIDSAR.Text = "0.00";
            // 
            // Label23
            // 
            Label23.AutoSize = true;
            Label23.ForeColor = System.Drawing.Color.Black;
            Label23.Location = new System.Drawing.Point(288, 428);
            Label23.Name = "Label23";
            Label23.Size = new System.Drawing.Size(181, 22);
            Label23.TabIndex = 1181;
            Label23.Text = "Payable Amount currency :";
            // 
            // TexcbcPayableAmountcurrencyIDSAR
            // 
            TexcbcPayableAmountcurrencyIDSAR.BackColor = System.Drawing.Color.White;
            TexcbcPayableAmountcurrencyIDSAR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TexcbcPayableAmountcurrencyIDSAR.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TexcbcPayableAmountcurrencyIDSAR.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            TexcbcPayableAmountcurrencyIDSAR.Location = new System.Drawing.Point(484, 431);
            TexcbcPayableAmountcurrencyIDSAR.MaxLength = 99;
            TexcbcPayableAmountcurrencyIDSAR.Name = "TexcbcPayableAmountcurrencyIDSAR";
            TexcbcPayableAmountcurrencyIDSAR.ReadOnly = true;
            TexcbcPayableAmountcurrencyIDSAR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TexcbcPayableAmountcurrencyIDSAR.Size = new System.Drawing.Size(84, 19);
            TexcbcPayableAmountcurrencyIDSAR.TabIndex = 1180;
            TexcbcPayableAmountcurrencyIDSAR.TabStop = false;
            TexcbcPayableAmountcurrencyIDSAR.Text = "1108.90";
            // 
            // UUIDte
            // 
            UUIDte.BackColor = System.Drawing.Color.White;
            UUIDte.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            UUIDte.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            UUIDte.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            UUIDte.Location = new System.Drawing.Point(862, 279);
            UUIDte.Name = "UUIDte";
            UUIDte.ReadOnly = true;
            UUIDte.RightToLeft = System.Windows.Forms.RightToLeft.No;
            UUIDte.Size = new System.Drawing.Size(529, 26);
            UUIDte.TabIndex = 1248;
            // 
            // Label24
            // 
            Label24.AutoSize = true;
            Label24.ForeColor = System.Drawing.Color.Black;
            Label24.Location = new System.Drawing.Point(808, 283);
            Label24.Name = "Label24";
            Label24.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label24.Size = new System.Drawing.Size(49, 22);
            Label24.TabIndex = 1247;
            Label24.Text = "uuid =";
            // 
            // ButREP
            // 
            ButREP.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ButREP.BackColor = System.Drawing.SystemColors.Control;
            ButREP.Location = new System.Drawing.Point(718, 609);
            ButREP.Name = "ButREP";
            ButREP.Size = new System.Drawing.Size(156, 34);
            ButREP.TabIndex = 1249;
            ButREP.Text = "Reporting API  Invoice 02";
            ButREP.UseVisualStyleBackColor = false;
            ButREP.Click += new System.EventHandler(ButREP_Click);
            // 
            // Label25
            // 
            Label25.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Label25.AutoSize = true;
            Label25.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            Label25.ForeColor = System.Drawing.Color.Red;
            Label25.Location = new System.Drawing.Point(645, 547);
            Label25.Name = "Label25";
            Label25.Size = new System.Drawing.Size(59, 19);
            Label25.TabIndex = 1250;
            Label25.Text = "Step 1";
            // 
            // Label26
            // 
            Label26.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Label26.AutoSize = true;
            Label26.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            Label26.ForeColor = System.Drawing.Color.Red;
            Label26.Location = new System.Drawing.Point(645, 581);
            Label26.Name = "Label26";
            Label26.Size = new System.Drawing.Size(59, 19);
            Label26.TabIndex = 1251;
            Label26.Text = "Step 2";
            // 
            // Label27
            // 
            Label27.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Label27.AutoSize = true;
            Label27.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            Label27.ForeColor = System.Drawing.Color.Red;
            Label27.Location = new System.Drawing.Point(645, 617);
            Label27.Name = "Label27";
            Label27.Size = new System.Drawing.Size(59, 19);
            Label27.TabIndex = 1252;
            Label27.Text = "Step 3";
            // 
            // Databarcood
            // 
            Databarcood.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            Databarcood.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            Databarcood.BackgroundColor = System.Drawing.Color.FromArgb(224, 224, 224);
            Databarcood.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            Databarcood.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            Databarcood.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            Databarcood.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            Databarcood.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Databarcood.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {DataGridViewTextBoxColumn6, DataGridViewTextBoxColumn7, DataGridViewTextBoxColumn8, DataGridViewTextBoxColumn9, DataGridViewTextBoxColumn10, DataGridViewTextBoxColumn11, DataGridViewTextBoxColumn12, Column1});
            // Set once the columns are in: Mono sizes each column as it is added and fails on the
            // new-row placeholder when the mode is already AllCells.
            Databarcood.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            Databarcood.DefaultCellStyle = dataGridViewCellStyle2;
            Databarcood.GridColor = System.Drawing.Color.Black;
            Databarcood.Location = new System.Drawing.Point(518, 12);
            Databarcood.Name = "Databarcood";
            Databarcood.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            Databarcood.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            Databarcood.RowHeadersWidth = 51;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            Databarcood.RowsDefaultCellStyle = dataGridViewCellStyle4;
            Databarcood.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            Databarcood.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            Databarcood.Size = new System.Drawing.Size(873, 163);
            Databarcood.TabIndex = 1246;
            Databarcood.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(Databarcood_CellClick);
            Databarcood.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(Databarcood_CellDoubleClick);
            Databarcood.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(Databarcood_CellEndEdit);
            Databarcood.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(Databarcood_CellEnter);
            // 
            // DataGridViewTextBoxColumn6
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial Narrow", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            DataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle5;
            DataGridViewTextBoxColumn6.HeaderText = " Item or service details";
            DataGridViewTextBoxColumn6.MinimumWidth = 10;
            DataGridViewTextBoxColumn6.Name = "DataGridViewTextBoxColumn6";
            DataGridViewTextBoxColumn6.Width = 128;
            // 
            // DataGridViewTextBoxColumn7
            // 
            DataGridViewTextBoxColumn7.HeaderText = "unit price";
            DataGridViewTextBoxColumn7.MinimumWidth = 6;
            DataGridViewTextBoxColumn7.Name = "DataGridViewTextBoxColumn7";
            DataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn7.Width = 66;
            // 
            // DataGridViewTextBoxColumn8
            // 
            DataGridViewTextBoxColumn8.HeaderText = " Quantity";
            DataGridViewTextBoxColumn8.MinimumWidth = 6;
            DataGridViewTextBoxColumn8.Name = "DataGridViewTextBoxColumn8";
            DataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn8.Width = 71;
            // 
            // DataGridViewTextBoxColumn9
            // 
            DataGridViewTextBoxColumn9.HeaderText = " Taxable Amount";
            DataGridViewTextBoxColumn9.MinimumWidth = 6;
            DataGridViewTextBoxColumn9.Name = "DataGridViewTextBoxColumn9";
            DataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn9.Width = 112;
            // 
            // DataGridViewTextBoxColumn10
            // 
            DataGridViewTextBoxColumn10.HeaderText = " discounts";
            DataGridViewTextBoxColumn10.MinimumWidth = 6;
            DataGridViewTextBoxColumn10.Name = "DataGridViewTextBoxColumn10";
            DataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn10.Width = 79;
            // 
            // DataGridViewTextBoxColumn11
            // 
            DataGridViewTextBoxColumn11.HeaderText = " Tax rate";
            DataGridViewTextBoxColumn11.MinimumWidth = 6;
            DataGridViewTextBoxColumn11.Name = "DataGridViewTextBoxColumn11";
            DataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn11.Width = 65;
            // 
            // DataGridViewTextBoxColumn12
            // 
            DataGridViewTextBoxColumn12.HeaderText = " Tax amount";
            DataGridViewTextBoxColumn12.MinimumWidth = 6;
            DataGridViewTextBoxColumn12.Name = "DataGridViewTextBoxColumn12";
            DataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn12.Width = 86;
            // 
            // Column1
            // 
            Column1.HeaderText = " The total is inclusive of value added tax";
            Column1.MinimumWidth = 6;
            Column1.Name = "Column1";
            Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Column1.Width = 149;
            // 
            // Label28
            // 
            Label28.AutoSize = true;
            Label28.ForeColor = System.Drawing.Color.Black;
            Label28.Location = new System.Drawing.Point(202, 231);
            Label28.Name = "Label28";
            Label28.Size = new System.Drawing.Size(131, 22);
            Label28.TabIndex = 1254;
            Label28.Text = "RegistrationName :";
            // 
            // cbcRegistrationNametext
            // 
            cbcRegistrationNametext.BackColor = System.Drawing.Color.White;
            cbcRegistrationNametext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            cbcRegistrationNametext.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cbcRegistrationNametext.ForeColor = System.Drawing.Color.Black;
            cbcRegistrationNametext.Location = new System.Drawing.Point(339, 231);
            cbcRegistrationNametext.MaxLength = 99;
            cbcRegistrationNametext.Name = "cbcRegistrationNametext";
            cbcRegistrationNametext.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cbcRegistrationNametext.Size = new System.Drawing.Size(226, 26);
            cbcRegistrationNametext.TabIndex = 1253;
            cbcRegistrationNametext.TabStop = false;
            cbcRegistrationNametext.Text = "Example Trading Company";
            // 
            // Butsaveqr
            // 
            Butsaveqr.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Butsaveqr.BackColor = System.Drawing.SystemColors.Control;
            Butsaveqr.Cursor = System.Windows.Forms.Cursors.Hand;
            Butsaveqr.Font = new System.Drawing.Font("Arial Narrow", 9.75f);
            Butsaveqr.ForeColor = System.Drawing.Color.Black;
            Butsaveqr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Butsaveqr.Location = new System.Drawing.Point(1295, 678);
            Butsaveqr.Name = "Butsaveqr";
            Butsaveqr.Size = new System.Drawing.Size(77, 29);
            Butsaveqr.TabIndex = 1255;
            Butsaveqr.Text = "Save ";
            Butsaveqr.UseVisualStyleBackColor = false;
            Butsaveqr.Click += new System.EventHandler(Butsaveqr_Click);
            // 
            // Checkasm
            // 
            Checkasm.AutoSize = true;
            Checkasm.Checked = true;
            Checkasm.CheckState = System.Windows.Forms.CheckState.Checked;
            Checkasm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Checkasm.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            Checkasm.ForeColor = System.Drawing.Color.Red;
            Checkasm.Location = new System.Drawing.Point(59, 6);
            Checkasm.Name = "Checkasm";
            Checkasm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Checkasm.Size = new System.Drawing.Size(305, 23);
            Checkasm.TabIndex = 1256;
            Checkasm.Text = "Remove the discount from the total";
            Checkasm.UseVisualStyleBackColor = true;
            // 
            // Cheline
            // 
            Cheline.AutoSize = true;
            Cheline.Checked = true;
            Cheline.CheckState = System.Windows.Forms.CheckState.Checked;
            Cheline.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Cheline.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            Cheline.ForeColor = System.Drawing.Color.Red;
            Cheline.Location = new System.Drawing.Point(122, 27);
            Cheline.Name = "Cheline";
            Cheline.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Cheline.Size = new System.Drawing.Size(218, 23);
            Cheline.TabIndex = 1257;
            Cheline.Text = "Add tax with invoice line";
            Cheline.UseVisualStyleBackColor = true;
            // 
            // Chectottax
            // 
            Chectottax.AutoSize = true;
            Chectottax.Checked = true;
            Chectottax.CheckState = System.Windows.Forms.CheckState.Checked;
            Chectottax.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Chectottax.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            Chectottax.ForeColor = System.Drawing.Color.Red;
            Chectottax.Location = new System.Drawing.Point(3, 51);
            Chectottax.Name = "Chectottax";
            Chectottax.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Chectottax.Size = new System.Drawing.Size(367, 23);
            Chectottax.TabIndex = 1258;
            Chectottax.Text = "Add the tax with the total in the invoice line";
            Chectottax.UseVisualStyleBackColor = true;
            // 
            // Label29
            // 
            Label29.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Label29.AutoSize = true;
            Label29.Cursor = System.Windows.Forms.Cursors.Hand;
            Label29.Font = new System.Drawing.Font("Arial Narrow", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            Label29.ForeColor = System.Drawing.Color.Blue;
            Label29.Location = new System.Drawing.Point(735, 678);
            Label29.Name = "Label29";
            Label29.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label29.Size = new System.Drawing.Size(148, 23);
            Label29.TabIndex = 1259;
            Label29.Text = "xml configuration file";
            Label29.Click += new System.EventHandler(Label29_Click);
            // 
            // Referencetotheinvoice
            // 
            Referencetotheinvoice.BackColor = System.Drawing.Color.White;
            Referencetotheinvoice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Referencetotheinvoice.Enabled = false;
            Referencetotheinvoice.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            Referencetotheinvoice.ForeColor = System.Drawing.Color.Blue;
            Referencetotheinvoice.Location = new System.Drawing.Point(10, 137);
            Referencetotheinvoice.MaxLength = 99;
            Referencetotheinvoice.Name = "Referencetotheinvoice";
            Referencetotheinvoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Referencetotheinvoice.Size = new System.Drawing.Size(352, 26);
            Referencetotheinvoice.TabIndex = 1260;
            Referencetotheinvoice.TabStop = false;
            // 
            // Label30
            // 
            Label30.AutoSize = true;
            Label30.ForeColor = System.Drawing.Color.Black;
            Label30.Location = new System.Drawing.Point(8, 112);
            Label30.Name = "Label30";
            Label30.Size = new System.Drawing.Size(479, 22);
            Label30.TabIndex = 1261;
            Label30.Text = "When choosing 383 or 381, indicate the original invoice number and date :";
            // 
            // Label31
            // 
            Label31.AutoSize = true;
            Label31.ForeColor = System.Drawing.Color.Black;
            Label31.Location = new System.Drawing.Point(8, 167);
            Label31.Name = "Label31";
            Label31.Size = new System.Drawing.Size(348, 22);
            Label31.TabIndex = 1263;
            Label31.Text = "Mentioning notes is mandatory for invoices 381 - 383:";
            // 
            // InstructionNote
            // 
            InstructionNote.BackColor = System.Drawing.Color.White;
            InstructionNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            InstructionNote.Enabled = false;
            InstructionNote.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            InstructionNote.ForeColor = System.Drawing.Color.Blue;
            InstructionNote.Location = new System.Drawing.Point(10, 191);
            InstructionNote.MaxLength = 99;
            InstructionNote.Name = "InstructionNote";
            InstructionNote.RightToLeft = System.Windows.Forms.RightToLeft.No;
            InstructionNote.Size = new System.Drawing.Size(352, 26);
            InstructionNote.TabIndex = 1262;
            InstructionNote.TabStop = false;
            // 
            // Button9
            // 
            Button9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Button9.BackColor = System.Drawing.SystemColors.Control;
            Button9.Cursor = System.Windows.Forms.Cursors.Hand;
            Button9.Font = new System.Drawing.Font("Arial Narrow", 9.75f);
            Button9.ForeColor = System.Drawing.Color.Black;
            Button9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Button9.Location = new System.Drawing.Point(1259, 178);
            Button9.Name = "Button9";
            Button9.Size = new System.Drawing.Size(132, 29);
            Button9.TabIndex = 1264;
            Button9.Text = "Open text line by line";
            Button9.UseVisualStyleBackColor = false;
            Button9.Click += new System.EventHandler(Button9_Click);
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.FileName = "OpenFileDialog1";
            // 
            // Button10
            // 
            Button10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Button10.BackColor = System.Drawing.SystemColors.Control;
            Button10.Cursor = System.Windows.Forms.Cursors.Hand;
            Button10.Font = new System.Drawing.Font("Arial Narrow", 9.75f);
            Button10.ForeColor = System.Drawing.Color.Black;
            Button10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Button10.Location = new System.Drawing.Point(706, 178);
            Button10.Name = "Button10";
            Button10.Size = new System.Drawing.Size(132, 29);
            Button10.TabIndex = 1265;
            Button10.Text = "Open text line by line";
            Button10.UseVisualStyleBackColor = false;
            Button10.Click += new System.EventHandler(Button10_Click);
            // 
            // OpenFileDialog2
            // 
            OpenFileDialog2.FileName = "OpenFileDialog1";
            // 
            // Buttcle
            // 
            Buttcle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Buttcle.BackColor = System.Drawing.SystemColors.Control;
            Buttcle.Location = new System.Drawing.Point(718, 644);
            Buttcle.Name = "Buttcle";
            Buttcle.Size = new System.Drawing.Size(156, 34);
            Buttcle.TabIndex = 1266;
            Buttcle.Text = "Clearance API  Invoice 01";
            Buttcle.UseVisualStyleBackColor = false;
            Buttcle.Click += new System.EventHandler(Buttcle_Click);
            // 
            // Bsher
            // 
            Bsher.Location = new System.Drawing.Point(200, 81);
            Bsher.Name = "Bsher";
            Bsher.Size = new System.Drawing.Size(284, 29);
            Bsher.TabIndex = 1267;
            Bsher.Text = "Share 6 credit and debit invoices Compliance Invoice";
            Bsher.UseVisualStyleBackColor = true;
            Bsher.Click += new System.EventHandler(Bsher_Click);
            // 
            // TextSharedTypeCodes
            // 
            TextSharedTypeCodes.BackColor = System.Drawing.Color.White;
            TextSharedTypeCodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TextSharedTypeCodes.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            TextSharedTypeCodes.ForeColor = System.Drawing.Color.Green;
            TextSharedTypeCodes.Location = new System.Drawing.Point(465, 12);
            TextSharedTypeCodes.MaxLength = 99;
            TextSharedTypeCodes.Multiline = true;
            TextSharedTypeCodes.Name = "TextSharedTypeCodes";
            TextSharedTypeCodes.ReadOnly = true;
            TextSharedTypeCodes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TextSharedTypeCodes.Size = new System.Drawing.Size(47, 163);
            TextSharedTypeCodes.TabIndex = 1268;
            TextSharedTypeCodes.TabStop = false;
            TextSharedTypeCodes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Checopen
            // 
            Checopen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Checopen.AutoSize = true;
            Checopen.Location = new System.Drawing.Point(594, 504);
            Checopen.Name = "Checopen";
            Checopen.Size = new System.Drawing.Size(304, 26);
            Checopen.TabIndex = 1269;
            Checopen.Text = "Open the invoice immediately after creation";
            Checopen.UseVisualStyleBackColor = true;
            // 
            // TexASKZEROR
            // 
            TexASKZEROR.BackColor = System.Drawing.Color.White;
            TexASKZEROR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TexASKZEROR.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            TexASKZEROR.ForeColor = System.Drawing.Color.DarkGray;
            TexASKZEROR.Location = new System.Drawing.Point(12, 381);
            TexASKZEROR.MaxLength = 99;
            TexASKZEROR.Name = "TexASKZEROR";
            TexASKZEROR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TexASKZEROR.Size = new System.Drawing.Size(196, 26);
            TexASKZEROR.TabIndex = 1270;
            TexASKZEROR.TabStop = false;
            TexASKZEROR.Text = "هنا اكتب سبب  الاعفاء الضريبي";
            TexASKZEROR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            TexASKZEROR.Visible = false;
            // 
            // invoiceXML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 20f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1403, 742);
            this.Controls.Add(TexASKZEROR);
            this.Controls.Add(Checopen);
            this.Controls.Add(TextSharedTypeCodes);
            this.Controls.Add(Bsher);
            this.Controls.Add(Buttcle);
            this.Controls.Add(Button10);
            this.Controls.Add(Button9);
            this.Controls.Add(Label31);
            this.Controls.Add(InstructionNote);
            this.Controls.Add(Label30);
            this.Controls.Add(Referencetotheinvoice);
            this.Controls.Add(Label29);
            this.Controls.Add(Chectottax);
            this.Controls.Add(Cheline);
            this.Controls.Add(Checkasm);
            this.Controls.Add(Butsaveqr);
            this.Controls.Add(Label28);
            this.Controls.Add(cbcRegistrationNametext);
            this.Controls.Add(Label27);
            this.Controls.Add(Label26);
            this.Controls.Add(Label25);
            this.Controls.Add(ButREP);
            this.Controls.Add(UUIDte);
            this.Controls.Add(Label24);
            this.Controls.Add(Databarcood);
            this.Controls.Add(Label23);
            this.Controls.Add(TexcbcPayableAmountcurrencyIDSAR);
            this.Controls.Add(Label22);
            this.Controls.Add(TextcbcPrepaidAmountcurrencyIDSAR);
            this.Controls.Add(Label21);
            this.Controls.Add(TexcbcAllowanceTotalAmountcurrencyIDSAR);
            this.Controls.Add(Label20);
            this.Controls.Add(TextcbcTaxInclusiveAmountcurrencyIDSAR);
            this.Controls.Add(Label19);
            this.Controls.Add(TexcbcTaxExclusiveAmountcurrencyIDSAR);
            this.Controls.Add(Label18);
            this.Controls.Add(TexTaxableAmount);
            this.Controls.Add(Label17);
            this.Controls.Add(TexTaxTotal);
            this.Controls.Add(Label16);
            this.Controls.Add(Label15);
            this.Controls.Add(TextPercent);
            this.Controls.Add(Label14);
            this.Controls.Add(CombTAXRE);
            this.Controls.Add(Label13);
            this.Controls.Add(CombocacPaymentMeans);
            this.Controls.Add(Label12);
            this.Controls.Add(TextBLatestDeliveryDate);
            this.Controls.Add(Label11);
            this.Controls.Add(TextActualDeliveryDate);
            this.Controls.Add(Label10);
            this.Controls.Add(Teidtax);
            this.Controls.Add(Label9);
            this.Controls.Add(CRNSJ);
            this.Controls.Add(Label8);
            this.Controls.Add(ComPIH);
            this.Controls.Add(Label7);
            this.Controls.Add(InvoiceTypeCodeCOM);
            this.Controls.Add(imgQR);
            this.Controls.Add(Label6);
            this.Controls.Add(TextQR);
            this.Controls.Add(Label5);
            this.Controls.Add(TextH);
            this.Controls.Add(Button8);
            this.Controls.Add(Patchuser);
            this.Controls.Add(Label4);
            this.Controls.Add(Label3);
            this.Controls.Add(FATORA);
            this.Controls.Add(Button7);
            this.Controls.Add(Button6);
            this.Controls.Add(Button5);
            this.Controls.Add(Button4);
            this.Controls.Add(Button3);
            this.Controls.Add(Button2);
            this.Controls.Add(Button1);
            this.Controls.Add(Label2);
            this.Controls.Add(privateKey);
            this.Controls.Add(Label1);
            this.Controls.Add(certificateContent);
            this.Controls.Add(TextBox1);
            this.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "invoiceXML";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  ";
            this.Load += new System.EventHandler(invoiceXML_Load);
            ((System.ComponentModel.ISupportInitialize)imgQR).EndInit();
            ((System.ComponentModel.ISupportInitialize)Databarcood).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
#endregion
    }
}
