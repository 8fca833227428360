/*
 * A four-page wizard that connects to a database through DBOGenerator, optionally caches the table
 * definition to a file, compares the stored domain map with new tables, and then writes domain and
 * domain collection classes. NextStep is the only place pages are swapped, so the user can only
 * move forward: Connection, then Make Table Definition, then Domain Map, then Make Files. State
 * set on one page is read on later pages: the generator is created on connect, the file extension
 * on leaving the table definition page, and the two domain map lists and their grids on compare.
 * The same grid rows, with their original and edited values, later decide which files are renamed
 * and which are generated.
 */
#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Ralnofen.DBOGenerator;

#endregion

namespace Updater
{
	public class frm_Updater : System.Windows.Forms.Form
	{
        #region Declaration Section

        //decs
        private DomainMapList _domainMapLeft;
        /// <summary>
        /// Filled by reference from DomainMapManager.GetNewDomain during compare, and rebuilt from
        /// the right grid before saving.
        /// </summary>
        private DomainMapList _domainMapRight;
        /// <summary>
        /// Stays null until a connect attempt succeeds; the table definition, domain map and
        /// generation steps all read its Tables or TableDefinition.
        /// </summary>
        private DBOGenerator _DBOGenerator;
        /// <summary>
        /// Passed to the IsDomainExist checks so that the Generate columns are worked out against
        /// the new maps as well as the folder.
        /// </summary>
        private ArrayList _NewDomainList = new ArrayList();
        /// <summary>
        /// Set by GetLanguage when leaving the table definition page and appended to every class
        /// name before a file is written or compared.
        /// </summary>
        private string _FileExtension = "";
        /// <summary>
        /// Taken from the namespace box each time Generate Files is pressed; the code generators
        /// read it rather than the box.
        /// </summary>
        private string _NameSpace = "";

        #endregion

        #region Fancy Script
        /// <summary>
        /// When true the form draws its own rounded frame and uses the image panels as caption
        /// buttons; every fancy handler below checks this flag first.
        /// </summary>
        protected bool _useFancy = false;
        private System.Windows.Forms.TabPage tb_Connection;
        private System.Windows.Forms.TabPage tb_DomainMap;
        private System.Windows.Forms.TabControl tc_Main;
        private System.Windows.Forms.Panel pnl_Left;
        private System.Windows.Forms.Panel pnl_Right;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FolderBrowserDialog fld_Browse;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.TextBox txt_Path;
        private System.Windows.Forms.Label lb_Path;
        private System.Windows.Forms.ComboBox cmb_Provider;
        private System.Windows.Forms.Label lb_Provider;
        private System.Windows.Forms.Button btn_Connect2;
        private System.Windows.Forms.TextBox txt_ConnectionString;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_Connect;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Username;
        private System.Windows.Forms.TextBox txt_Database;
        private System.Windows.Forms.TextBox txt_Server;
        private System.Windows.Forms.Label lb_Username;
        private System.Windows.Forms.Label lb_Database;
        private System.Windows.Forms.Label lb_Server;
        private System.Windows.Forms.Panel pnl_Content;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.Button btn_Compare;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
        private System.Windows.Forms.DataGrid dg_Left;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn Table_Name;
        private System.Windows.Forms.DataGridTextBoxColumn Domain_Name;
        private System.Windows.Forms.DataGridTextBoxColumn Domain_Collection_Name;
        private System.Windows.Forms.DataGridBoolColumn Generate_Domain;
        private System.Windows.Forms.DataGridBoolColumn Generate_Domain_Collection;
        private System.Windows.Forms.DataGrid dg_Right;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle2;
        private System.Windows.Forms.DataGridTextBoxColumn Table_Name2;
        private System.Windows.Forms.DataGridBoolColumn Generate_Domain2;
        private System.Windows.Forms.DataGridTextBoxColumn Domain_Name2;
        private System.Windows.Forms.DataGridBoolColumn Generate_Domain_Collection2;
        private System.Windows.Forms.DataGridTextBoxColumn Domain_Collection_Name2;
        private System.Windows.Forms.TabPage tb_MakeFiles;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_DomainPath;
        private System.Windows.Forms.Button btn_GenerateFiles;
        private System.Windows.Forms.RichTextBox rtb_Output;
        private System.Windows.Forms.Label lb_Language;
        private System.Windows.Forms.ComboBox cmb_Language;
        private System.Windows.Forms.TextBox txt_NameSpace;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private RoundRectangle _roundRectangle;
        private RoundRectangle _roundRectangleLine;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnl_Min;
        private System.Windows.Forms.Panel pnl_Max;
        private System.Windows.Forms.Panel pnl_Close;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tb_TableDefinition;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lb_OnOff;
        private System.Windows.Forms.Button btn_OnOff;
        private System.Windows.Forms.Button btn_Continue;

        #endregion

        #region class constructor/destructor

		public frm_Updater()
		{
			//
			// Required for Windows Form Designer support
			//
            this.InitializeComponent();
            // Mono grows the anchored panels of the tab pages before scaling them, which pushes
            // the buttons out of sight: there the form keeps its designed size.
            if (Type.GetType("Mono.Runtime") != null)
            {
                this.AutoScale = false;
            }
            // SetBox has to run here because the paint handler reads both rectangles. The
            // TransparencyKey colour is used as the back colour so the area outside the painted
            // shape becomes see-through, and the tab control moves down to leave room for the
            // caption panels.
            if (_useFancy == true)
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                BackColor = base.TransparencyKey;
                tc_Main.Top = 32;

                SetBox();
                base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                base.SetStyle(ControlStyles.DoubleBuffer, true);
                
                SetPicture();
            }

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only on an explicit dispose, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frm_Updater));
            this.tc_Main = new System.Windows.Forms.TabControl();
            this.tb_Connection = new System.Windows.Forms.TabPage();
            this.pnl_Content = new System.Windows.Forms.Panel();
            this.cmb_Language = new System.Windows.Forms.ComboBox();
            this.lb_Language = new System.Windows.Forms.Label();
            this.cmb_Provider = new System.Windows.Forms.ComboBox();
            this.lb_Provider = new System.Windows.Forms.Label();
            this.btn_Connect2 = new System.Windows.Forms.Button();
            this.txt_ConnectionString = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Connect = new System.Windows.Forms.Button();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Username = new System.Windows.Forms.TextBox();
            this.txt_Database = new System.Windows.Forms.TextBox();
            this.txt_Server = new System.Windows.Forms.TextBox();
            this.lb_Username = new System.Windows.Forms.Label();
            this.lb_Database = new System.Windows.Forms.Label();
            this.lb_Server = new System.Windows.Forms.Label();
            this.tb_TableDefinition = new System.Windows.Forms.TabPage();
            this.btn_Continue = new System.Windows.Forms.Button();
            this.btn_OnOff = new System.Windows.Forms.Button();
            this.lb_OnOff = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_DomainMap = new System.Windows.Forms.TabPage();
            this.pnl_Right = new System.Windows.Forms.Panel();
            this.dg_Right = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
            this.Table_Name2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.Generate_Domain2 = new System.Windows.Forms.DataGridBoolColumn();
            this.Domain_Name2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.Generate_Domain_Collection2 = new System.Windows.Forms.DataGridBoolColumn();
            this.Domain_Collection_Name2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.pnl_Left = new System.Windows.Forms.Panel();
            this.dg_Left = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.Table_Name = new System.Windows.Forms.DataGridTextBoxColumn();
            this.Generate_Domain = new System.Windows.Forms.DataGridBoolColumn();
            this.Domain_Name = new System.Windows.Forms.DataGridTextBoxColumn();
            this.Generate_Domain_Collection = new System.Windows.Forms.DataGridBoolColumn();
            this.Domain_Collection_Name = new System.Windows.Forms.DataGridTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_Save = new System.Windows.Forms.Button();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.btn_Compare = new System.Windows.Forms.Button();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.txt_Path = new System.Windows.Forms.TextBox();
            this.lb_Path = new System.Windows.Forms.Label();
            this.tb_MakeFiles = new System.Windows.Forms.TabPage();
            this.txt_NameSpace = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rtb_Output = new System.Windows.Forms.RichTextBox();
            this.btn_GenerateFiles = new System.Windows.Forms.Button();
            this.txt_DomainPath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.fld_Browse = new System.Windows.Forms.FolderBrowserDialog();
            this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnl_Min = new System.Windows.Forms.Panel();
            this.pnl_Max = new System.Windows.Forms.Panel();
            this.pnl_Close = new System.Windows.Forms.Panel();
            this.tc_Main.SuspendLayout();
            this.tb_Connection.SuspendLayout();
            this.pnl_Content.SuspendLayout();
            this.tb_TableDefinition.SuspendLayout();
            this.tb_DomainMap.SuspendLayout();
            this.pnl_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Right)).BeginInit();
            this.pnl_Left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Left)).BeginInit();
            this.pnl_Bottom.SuspendLayout();
            this.pnl_Top.SuspendLayout();
            this.tb_MakeFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_Main
            // 
            this.tc_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tc_Main.Controls.Add(this.tb_Connection);
            this.tc_Main.Controls.Add(this.tb_TableDefinition);
            this.tc_Main.Controls.Add(this.tb_DomainMap);
            this.tc_Main.Controls.Add(this.tb_MakeFiles);
            this.tc_Main.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tc_Main.Location = new System.Drawing.Point(16, 16);
            this.tc_Main.Name = "tc_Main";
            this.tc_Main.SelectedIndex = 0;
            this.tc_Main.Size = new System.Drawing.Size(664, 336);
            this.tc_Main.TabIndex = 0;
            this.tc_Main.Resize += new System.EventHandler(this.tc_Main_Resize);
            this.tc_Main.SizeChanged += new System.EventHandler(this.tc_Main_Resize);
            // 
            // tb_Connection
            // 
            this.tb_Connection.Controls.Add(this.pnl_Content);
            this.tb_Connection.Location = new System.Drawing.Point(4, 23);
            this.tb_Connection.Name = "tb_Connection";
            this.tb_Connection.Size = new System.Drawing.Size(656, 309);
            this.tb_Connection.TabIndex = 0;
            this.tb_Connection.Text = "Connection";
            // 
            // pnl_Content
            // 
            this.pnl_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_Content.Controls.Add(this.cmb_Language);
            this.pnl_Content.Controls.Add(this.lb_Language);
            this.pnl_Content.Controls.Add(this.cmb_Provider);
            this.pnl_Content.Controls.Add(this.lb_Provider);
            this.pnl_Content.Controls.Add(this.btn_Connect2);
            this.pnl_Content.Controls.Add(this.txt_ConnectionString);
            this.pnl_Content.Controls.Add(this.label2);
            this.pnl_Content.Controls.Add(this.btn_Connect);
            this.pnl_Content.Controls.Add(this.txt_Password);
            this.pnl_Content.Controls.Add(this.label1);
            this.pnl_Content.Controls.Add(this.txt_Username);
            this.pnl_Content.Controls.Add(this.txt_Database);
            this.pnl_Content.Controls.Add(this.txt_Server);
            this.pnl_Content.Controls.Add(this.lb_Username);
            this.pnl_Content.Controls.Add(this.lb_Database);
            this.pnl_Content.Controls.Add(this.lb_Server);
            this.pnl_Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pnl_Content.Location = new System.Drawing.Point(12, 10);
            this.pnl_Content.Name = "pnl_Content";
            this.pnl_Content.Size = new System.Drawing.Size(634, 290);
            this.pnl_Content.TabIndex = 0;
            // 
            // cmb_Language
            // 
            this.cmb_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Language.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmb_Language.ItemHeight = 14;
            this.cmb_Language.Items.AddRange(new object[] {
                                                              "C#",
                                                              "VB"});
            this.cmb_Language.Location = new System.Drawing.Point(102, 12);
            this.cmb_Language.Name = "cmb_Language";
            this.cmb_Language.Size = new System.Drawing.Size(120, 22);
            this.cmb_Language.TabIndex = 31;
            // 
            // lb_Language
            // 
            this.lb_Language.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lb_Language.Location = new System.Drawing.Point(8, 14);
            this.lb_Language.Name = "lb_Language";
            this.lb_Language.Size = new System.Drawing.Size(80, 16);
            this.lb_Language.TabIndex = 30;
            this.lb_Language.Text = "Language";
            // 
            // cmb_Provider
            // 
            this.cmb_Provider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Provider.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmb_Provider.ItemHeight = 14;
            this.cmb_Provider.Items.AddRange(new object[] {
                                                              "Microsoft SQL Server",
                                                              "MySql",
                                                              "OleDB"});
            this.cmb_Provider.Location = new System.Drawing.Point(102, 42);
            this.cmb_Provider.Name = "cmb_Provider";
            this.cmb_Provider.Size = new System.Drawing.Size(120, 22);
            this.cmb_Provider.TabIndex = 29;
            // 
            // lb_Provider
            // 
            this.lb_Provider.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lb_Provider.Location = new System.Drawing.Point(8, 44);
            this.lb_Provider.Name = "lb_Provider";
            this.lb_Provider.Size = new System.Drawing.Size(80, 16);
            this.lb_Provider.TabIndex = 28;
            this.lb_Provider.Text = "Provider";
            // 
            // btn_Connect2
            // 
            this.btn_Connect2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Connect2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btn_Connect2.Location = new System.Drawing.Point(550, 244);
            this.btn_Connect2.Name = "btn_Connect2";
            this.btn_Connect2.Size = new System.Drawing.Size(72, 24);
            this.btn_Connect2.TabIndex = 27;
            this.btn_Connect2.Text = "Connect";
            this.btn_Connect2.Click += new System.EventHandler(this.btn_Connect2_Click);
            // 
            // txt_ConnectionString
            // 
            this.txt_ConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_ConnectionString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_ConnectionString.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txt_ConnectionString.Location = new System.Drawing.Point(100, 218);
            this.txt_ConnectionString.Name = "txt_ConnectionString";
            this.txt_ConnectionString.Size = new System.Drawing.Size(522, 22);
            this.txt_ConnectionString.TabIndex = 26;
            this.txt_ConnectionString.Text = "";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 222);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 30);
            this.label2.TabIndex = 25;
            this.label2.Text = "Connection String";
            // 
            // btn_Connect
            // 
            this.btn_Connect.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Connect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btn_Connect.Location = new System.Drawing.Point(550, 182);
            this.btn_Connect.Name = "btn_Connect";
            this.btn_Connect.Size = new System.Drawing.Size(72, 24);
            this.btn_Connect.TabIndex = 23;
            this.btn_Connect.Text = "Connect";
            this.btn_Connect.Click += new System.EventHandler(this.btn_Connect_Click);
            // 
            // txt_Password
            // 
            this.txt_Password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Password.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txt_Password.Location = new System.Drawing.Point(102, 156);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.Size = new System.Drawing.Size(520, 22);
            this.txt_Password.TabIndex = 22;
            this.txt_Password.Text = "sa";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = "Password";
            // 
            // txt_Username
            // 
            this.txt_Username.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Username.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Username.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txt_Username.Location = new System.Drawing.Point(102, 128);
            this.txt_Username.Name = "txt_Username";
            this.txt_Username.Size = new System.Drawing.Size(520, 22);
            this.txt_Username.TabIndex = 20;
            this.txt_Username.Text = "sa";
            // 
            // txt_Database
            // 
            this.txt_Database.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Database.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Database.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txt_Database.Location = new System.Drawing.Point(102, 100);
            this.txt_Database.Name = "txt_Database";
            this.txt_Database.Size = new System.Drawing.Size(520, 22);
            this.txt_Database.TabIndex = 19;
            this.txt_Database.Text = "Purchasing";
            // 
            // txt_Server
            // 
            this.txt_Server.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Server.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Server.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txt_Server.Location = new System.Drawing.Point(102, 72);
            this.txt_Server.Name = "txt_Server";
            this.txt_Server.Size = new System.Drawing.Size(520, 22);
            this.txt_Server.TabIndex = 18;
            this.txt_Server.Text = "(local)";
            // 
            // lb_Username
            // 
            this.lb_Username.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lb_Username.Location = new System.Drawing.Point(8, 132);
            this.lb_Username.Name = "lb_Username";
            this.lb_Username.Size = new System.Drawing.Size(80, 16);
            this.lb_Username.TabIndex = 17;
            this.lb_Username.Text = "User Name";
            // 
            // lb_Database
            // 
            this.lb_Database.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lb_Database.Location = new System.Drawing.Point(8, 104);
            this.lb_Database.Name = "lb_Database";
            this.lb_Database.Size = new System.Drawing.Size(80, 16);
            this.lb_Database.TabIndex = 16;
            this.lb_Database.Text = "Database";
            // 
            // lb_Server
            // 
            this.lb_Server.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lb_Server.Location = new System.Drawing.Point(8, 74);
            this.lb_Server.Name = "lb_Server";
            this.lb_Server.Size = new System.Drawing.Size(80, 16);
            this.lb_Server.TabIndex = 15;
            this.lb_Server.Text = "Server";
            // 
            // tb_TableDefinition
            // 
            this.tb_TableDefinition.Controls.Add(this.btn_Continue);
            this.tb_TableDefinition.Controls.Add(this.btn_OnOff);
            this.tb_TableDefinition.Controls.Add(this.lb_OnOff);
            this.tb_TableDefinition.Controls.Add(this.label12);
            this.tb_TableDefinition.Controls.Add(this.label11);
            this.tb_TableDefinition.Controls.Add(this.label10);
            this.tb_TableDefinition.Location = new System.Drawing.Point(4, 23);
            this.tb_TableDefinition.Name = "tb_TableDefinition";
            this.tb_TableDefinition.Size = new System.Drawing.Size(656, 309);
            this.tb_TableDefinition.TabIndex = 3;
            this.tb_TableDefinition.Text = "Make Table Definition";
            // 
            // btn_Continue
            // 
            this.btn_Continue.Location = new System.Drawing.Point(208, 264);
            this.btn_Continue.Name = "btn_Continue";
            this.btn_Continue.Size = new System.Drawing.Size(192, 24);
            this.btn_Continue.TabIndex = 5;
            this.btn_Continue.Text = "Continue Without Changing ";
            this.btn_Continue.Click += new System.EventHandler(this.btn_Continue_Click);
            // 
            // btn_OnOff
            // 
            this.btn_OnOff.Location = new System.Drawing.Point(8, 264);
            this.btn_OnOff.Name = "btn_OnOff";
            this.btn_OnOff.Size = new System.Drawing.Size(192, 24);
            this.btn_OnOff.TabIndex = 4;
            this.btn_OnOff.Text = "Make Read From Offline";
            this.btn_OnOff.Click += new System.EventHandler(this.btn_OnOff_Click);
            // 
            // lb_OnOff
            // 
            this.lb_OnOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_OnOff.Location = new System.Drawing.Point(8, 176);
            this.lb_OnOff.Name = "lb_OnOff";
            this.lb_OnOff.Size = new System.Drawing.Size(240, 24);
            this.lb_OnOff.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Location = new System.Drawing.Point(8, 152);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(240, 24);
            this.label12.TabIndex = 2;
            this.label12.Text = "Current Table Definition Read From :";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.Location = new System.Drawing.Point(8, 96);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(640, 24);
            this.label11.TabIndex = 1;
            this.label11.Text = "Making table definition read from offline is recommended only after development" +
                " progress is done.";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.Location = new System.Drawing.Point(8, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(640, 72);
            this.label10.TabIndex = 0;
            this.label10.Text = "This feature will make table definition read from database available offline. So " +
                "each time DBOGenerator runs, DBOGenerator will read table information from offlin" +
                "e instead of querying from database. Making table definition offline will result" +
                " in better application startup performance. But any table modification after ma" +
                "king table offline will result that DBOGenerator doesn\'t know the new modificati" +
                "on thus library may fail to run properly.";
            // 
            // tb_DomainMap
            // 
            this.tb_DomainMap.Controls.Add(this.pnl_Right);
            this.tb_DomainMap.Controls.Add(this.pnl_Left);
            this.tb_DomainMap.Controls.Add(this.pnl_Bottom);
            this.tb_DomainMap.Controls.Add(this.pnl_Top);
            this.tb_DomainMap.Location = new System.Drawing.Point(4, 23);
            this.tb_DomainMap.Name = "tb_DomainMap";
            this.tb_DomainMap.Size = new System.Drawing.Size(656, 309);
            this.tb_DomainMap.TabIndex = 1;
            this.tb_DomainMap.Text = "Domain Map";
            // 
            // pnl_Right
            // 
            this.pnl_Right.Controls.Add(this.dg_Right);
            this.pnl_Right.Controls.Add(this.label4);
            this.pnl_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Right.Location = new System.Drawing.Point(312, 32);
            this.pnl_Right.Name = "pnl_Right";
            this.pnl_Right.Size = new System.Drawing.Size(344, 213);
            this.pnl_Right.TabIndex = 1;
            // 
            // dg_Right
            // 
            this.dg_Right.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_Right.DataMember = "";
            this.dg_Right.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_Right.Location = new System.Drawing.Point(8, 32);
            this.dg_Right.Name = "dg_Right";
            this.dg_Right.Size = new System.Drawing.Size(328, 176);
            this.dg_Right.TabIndex = 33;
            this.dg_Right.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                                                                                                 this.dataGridTableStyle2});
            // 
            // dataGridTableStyle2
            // 
            this.dataGridTableStyle2.DataGrid = this.dg_Right;
            this.dataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                                  this.Table_Name2,
                                                                                                                  this.Generate_Domain2,
                                                                                                                  this.Domain_Name2,
                                                                                                                  this.Generate_Domain_Collection2,
                                                                                                                  this.Domain_Collection_Name2});
            this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle2.MappingName = "Table";
            // 
            // Table_Name2
            // 
            this.Table_Name2.Format = "";
            this.Table_Name2.FormatInfo = null;
            this.Table_Name2.HeaderText = "Table Name";
            this.Table_Name2.MappingName = "Table_Name";
            this.Table_Name2.ReadOnly = true;
            this.Table_Name2.Width = 75;
            // 
            // Generate_Domain2
            // 
            this.Generate_Domain2.AllowNull = false;
            this.Generate_Domain2.FalseValue = false;
            this.Generate_Domain2.HeaderText = "Generate Domain";
            this.Generate_Domain2.MappingName = "Generate_Domain";
            this.Generate_Domain2.NullValue = ((object)(resources.GetObject("Generate_Domain2.NullValue")));
            this.Generate_Domain2.TrueValue = true;
            this.Generate_Domain2.Width = 75;
            // 
            // Domain_Name2
            // 
            this.Domain_Name2.Format = "";
            this.Domain_Name2.FormatInfo = null;
            this.Domain_Name2.HeaderText = "Domain Name";
            this.Domain_Name2.MappingName = "Domain_Name";
            this.Domain_Name2.Width = 75;
            // 
            // Generate_Domain_Collection2
            // 
            this.Generate_Domain_Collection2.AllowNull = false;
            this.Generate_Domain_Collection2.FalseValue = false;
            this.Generate_Domain_Collection2.HeaderText = "Generate Domain Collection";
            this.Generate_Domain_Collection2.MappingName = "Generate_Domain_Collection";
            this.Generate_Domain_Collection2.NullValue = ((object)(resources.GetObject("Generate_Domain_Collection2.NullValue")));
            this.Generate_Domain_Collection2.TrueValue = true;
            this.Generate_Domain_Collection2.Width = 75;
            // 
            // Domain_Collection_Name2
            // 
            this.Domain_Collection_Name2.Format = "";
            this.Domain_Collection_Name2.FormatInfo = null;
            this.Domain_Collection_Name2.HeaderText = "Domain Collection Name";
            this.Domain_Collection_Name2.MappingName = "Domain_Collection_Name";
            this.Domain_Collection_Name2.Width = 75;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 16);
            this.label4.TabIndex = 30;
            this.label4.Text = "New Domain Map";
            // 
            // pnl_Left
            // 
            this.pnl_Left.Controls.Add(this.dg_Left);
            this.pnl_Left.Controls.Add(this.label3);
            this.pnl_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Left.Location = new System.Drawing.Point(0, 32);
            this.pnl_Left.Name = "pnl_Left";
            this.pnl_Left.Size = new System.Drawing.Size(312, 213);
            this.pnl_Left.TabIndex = 0;
            // 
            // dg_Left
            // 
            this.dg_Left.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_Left.DataMember = "";
            this.dg_Left.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_Left.Location = new System.Drawing.Point(8, 32);
            this.dg_Left.Name = "dg_Left";
            this.dg_Left.Size = new System.Drawing.Size(304, 176);
            this.dg_Left.TabIndex = 30;
            this.dg_Left.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                                                                                                this.dataGridTableStyle1});
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = this.dg_Left;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                                  this.Table_Name,
                                                                                                                  this.Generate_Domain,
                                                                                                                  this.Domain_Name,
                                                                                                                  this.Generate_Domain_Collection,
                                                                                                                  this.Domain_Collection_Name});
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "Table";
            // 
            // Table_Name
            // 
            this.Table_Name.Format = "";
            this.Table_Name.FormatInfo = null;
            this.Table_Name.HeaderText = "Table Name";
            this.Table_Name.MappingName = "Table_Name";
            this.Table_Name.ReadOnly = true;
            this.Table_Name.Width = 75;
            // 
            // Generate_Domain
            // 
            this.Generate_Domain.AllowNull = false;
            this.Generate_Domain.FalseValue = false;
            this.Generate_Domain.HeaderText = "Generate Domain";
            this.Generate_Domain.MappingName = "Generate_Domain";
            this.Generate_Domain.NullValue = ((object)(resources.GetObject("Generate_Domain.NullValue")));
            this.Generate_Domain.TrueValue = true;
            this.Generate_Domain.Width = 75;
            // 
            // Domain_Name
            // 
            this.Domain_Name.Format = "";
            this.Domain_Name.FormatInfo = null;
            this.Domain_Name.HeaderText = "Domain Name";
            this.Domain_Name.MappingName = "Domain_Name";
            this.Domain_Name.Width = 75;
            // 
            // Generate_Domain_Collection
            // 
            this.Generate_Domain_Collection.AllowNull = false;
            this.Generate_Domain_Collection.FalseValue = false;
            this.Generate_Domain_Collection.HeaderText = "Generate Domain Collection";
            this.Generate_Domain_Collection.MappingName = "Generate_Domain_Collection";
            this.Generate_Domain_Collection.NullValue = ((object)(resources.GetObject("Generate_Domain_Collection.NullValue")));
            this.Generate_Domain_Collection.TrueValue = true;
            this.Generate_Domain_Collection.Width = 75;
            // 
            // Domain_Collection_Name
            // 
            this.Domain_Collection_Name.Format = "";
            this.Domain_Collection_Name.FormatInfo = null;
            this.Domain_Collection_Name.HeaderText = "Domain Collection Name";
            this.Domain_Collection_Name.MappingName = "Domain_Collection_Name";
            this.Domain_Collection_Name.Width = 75;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 29;
            this.label3.Text = "Old Domain Map";
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Controls.Add(this.label6);
            this.pnl_Bottom.Controls.Add(this.label5);
            this.pnl_Bottom.Controls.Add(this.btn_Save);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Location = new System.Drawing.Point(0, 245);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(656, 64);
            this.pnl_Bottom.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(440, 32);
            this.label6.TabIndex = 32;
            this.label6.Text = "System will suggest domains or domain collections that currently not available to" +
                " be created in next step by checking it beforehand";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label5.Location = new System.Drawing.Point(8, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(552, 16);
            this.label5.TabIndex = 31;
            this.label5.Text = "If generate column is checked,  system will create the domain or domain collectio" +
                "n in next step";
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Save.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btn_Save.Location = new System.Drawing.Point(512, 32);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(136, 24);
            this.btn_Save.TabIndex = 32;
            this.btn_Save.Text = "Save And Continue";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // pnl_Top
            // 
            this.pnl_Top.Controls.Add(this.btn_Compare);
            this.pnl_Top.Controls.Add(this.btn_Browse);
            this.pnl_Top.Controls.Add(this.txt_Path);
            this.pnl_Top.Controls.Add(this.lb_Path);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(656, 32);
            this.pnl_Top.TabIndex = 2;
            // 
            // btn_Compare
            // 
            this.btn_Compare.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Compare.Location = new System.Drawing.Point(568, 8);
            this.btn_Compare.Name = "btn_Compare";
            this.btn_Compare.Size = new System.Drawing.Size(80, 24);
            this.btn_Compare.TabIndex = 36;
            this.btn_Compare.Text = "Compare";
            this.btn_Compare.Click += new System.EventHandler(this.btn_Compare_Click);
            // 
            // btn_Browse
            // 
            this.btn_Browse.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Browse.Location = new System.Drawing.Point(528, 8);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(32, 24);
            this.btn_Browse.TabIndex = 35;
            this.btn_Browse.Text = "...";
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // txt_Path
            // 
            this.txt_Path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Path.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Path.Location = new System.Drawing.Point(104, 8);
            this.txt_Path.Name = "txt_Path";
            this.txt_Path.Size = new System.Drawing.Size(416, 22);
            this.txt_Path.TabIndex = 34;
            this.txt_Path.Text = "";
            // 
            // lb_Path
            // 
            this.lb_Path.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lb_Path.Location = new System.Drawing.Point(8, 8);
            this.lb_Path.Name = "lb_Path";
            this.lb_Path.Size = new System.Drawing.Size(88, 16);
            this.lb_Path.TabIndex = 33;
            this.lb_Path.Text = "Domain Path";
            // 
            // tb_MakeFiles
            // 
            this.tb_MakeFiles.Controls.Add(this.txt_NameSpace);
            this.tb_MakeFiles.Controls.Add(this.label8);
            this.tb_MakeFiles.Controls.Add(this.rtb_Output);
            this.tb_MakeFiles.Controls.Add(this.btn_GenerateFiles);
            this.tb_MakeFiles.Controls.Add(this.txt_DomainPath);
            this.tb_MakeFiles.Controls.Add(this.label7);
            this.tb_MakeFiles.Location = new System.Drawing.Point(4, 23);
            this.tb_MakeFiles.Name = "tb_MakeFiles";
            this.tb_MakeFiles.Size = new System.Drawing.Size(656, 309);
            this.tb_MakeFiles.TabIndex = 2;
            this.tb_MakeFiles.Text = "Make Files";
            // 
            // txt_NameSpace
            // 
            this.txt_NameSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_NameSpace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_NameSpace.Location = new System.Drawing.Point(104, 37);
            this.txt_NameSpace.Name = "txt_NameSpace";
            this.txt_NameSpace.Size = new System.Drawing.Size(544, 22);
            this.txt_NameSpace.TabIndex = 39;
            this.txt_NameSpace.Text = "";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label8.Location = new System.Drawing.Point(8, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 16);
            this.label8.TabIndex = 38;
            this.label8.Text = "Name Space";
            // 
            // rtb_Output
            // 
            this.rtb_Output.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_Output.Location = new System.Drawing.Point(8, 96);
            this.rtb_Output.Name = "rtb_Output";
            this.rtb_Output.ReadOnly = true;
            this.rtb_Output.Size = new System.Drawing.Size(640, 208);
            this.rtb_Output.TabIndex = 37;
            this.rtb_Output.Text = "";
            // 
            // btn_GenerateFiles
            // 
            this.btn_GenerateFiles.Location = new System.Drawing.Point(8, 64);
            this.btn_GenerateFiles.Name = "btn_GenerateFiles";
            this.btn_GenerateFiles.Size = new System.Drawing.Size(112, 24);
            this.btn_GenerateFiles.TabIndex = 36;
            this.btn_GenerateFiles.Text = "Generate Files";
            this.btn_GenerateFiles.Click += new System.EventHandler(this.btn_GenerateFiles_Click);
            // 
            // txt_DomainPath
            // 
            this.txt_DomainPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_DomainPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_DomainPath.Location = new System.Drawing.Point(104, 6);
            this.txt_DomainPath.Name = "txt_DomainPath";
            this.txt_DomainPath.ReadOnly = true;
            this.txt_DomainPath.Size = new System.Drawing.Size(544, 22);
            this.txt_DomainPath.TabIndex = 35;
            this.txt_DomainPath.Text = "";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 16);
            this.label7.TabIndex = 34;
            this.label7.Text = "Domain Path";
            // 
            // dataGridTextBoxColumn5
            // 
            this.dataGridTextBoxColumn5.Format = "";
            this.dataGridTextBoxColumn5.FormatInfo = null;
            this.dataGridTextBoxColumn5.HeaderText = "Domain Collection Name";
            this.dataGridTextBoxColumn5.MappingName = "Domain_Collection_Name";
            this.dataGridTextBoxColumn5.Width = 75;
            // 
            // label9
            // 
            this.label9.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label9.Location = new System.Drawing.Point(16, 368);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(376, 16);
            this.label9.TabIndex = 31;
            this.label9.Text = "DBOGenerator, Copyright (C) 2006 by Alex Sample";
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnl_Min
            // 
            this.pnl_Min.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pnl_Min.Location = new System.Drawing.Point(632, 8);
            this.pnl_Min.Name = "pnl_Min";
            this.pnl_Min.Size = new System.Drawing.Size(16, 16);
            this.pnl_Min.TabIndex = 32;
            this.pnl_Min.Click += new System.EventHandler(this.pnl_Min_Click);
            // 
            // pnl_Max
            // 
            this.pnl_Max.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pnl_Max.Location = new System.Drawing.Point(648, 8);
            this.pnl_Max.Name = "pnl_Max";
            this.pnl_Max.Size = new System.Drawing.Size(16, 16);
            this.pnl_Max.TabIndex = 33;
            this.pnl_Max.Click += new System.EventHandler(this.pnl_Max_Click);
            // 
            // pnl_Close
            // 
            this.pnl_Close.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pnl_Close.Location = new System.Drawing.Point(664, 8);
            this.pnl_Close.Name = "pnl_Close";
            this.pnl_Close.Size = new System.Drawing.Size(16, 16);
            this.pnl_Close.TabIndex = 34;
            this.pnl_Close.Click += new System.EventHandler(this.pnl_Close_Click);
            // 
            // frm_Updater
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(696, 400);
            this.Controls.Add(this.pnl_Close);
            this.Controls.Add(this.pnl_Max);
            this.Controls.Add(this.pnl_Min);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tc_Main);
            this.Name = "frm_Updater";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DBOGenerator Updater";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.Resize += new System.EventHandler(this.frm_Updater_Resize);
            this.SizeChanged += new System.EventHandler(this.frm_Updater_SizeChanged);
            this.Load += new System.EventHandler(this.frm_Updater_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frm_Updater_Paint);
            this.tc_Main.ResumeLayout(false);
            this.tb_Connection.ResumeLayout(false);
            this.pnl_Content.ResumeLayout(false);
            this.tb_TableDefinition.ResumeLayout(false);
            this.tb_DomainMap.ResumeLayout(false);
            this.pnl_Right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Right)).EndInit();
            this.pnl_Left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Left)).EndInit();
            this.pnl_Bottom.ResumeLayout(false);
            this.pnl_Top.ResumeLayout(false);
            this.tb_MakeFiles.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop on the wizard form; the Load handler then trims the tabs to
			// the first step.
			Application.Run(new frm_Updater());
        }

        #region Events

        #region Connection

        /// <summary>
        /// Builds a generator from the separate server fields. The provider follows the combo index
        /// (0 MSSQL, 1 MySQL, 2 OleDB), and no selection (-1) falls back to MSSQL.
        /// </summary>
        private void btn_Connect_Click(object sender, System.EventArgs e)
        {
            ProviderType _provider = ProviderType.MSSQL;
            switch (cmb_Provider.SelectedIndex)
            {
                //mssql
                case 0:
                    _provider = ProviderType.MSSQL;
                    break;

                //mysql
                case 1:
                    _provider = ProviderType.MySQL;
                    break;

                //oledb
                case 2:
                    _provider = ProviderType.OleDB;
                    break;

                default:
                    break;
            }

            try
            {
                // The three-argument constructor is used only when both the user name and the
                // password are empty; if either one is filled, both are passed.
                if (txt_Username.Text == string.Empty && txt_Password.Text == string.Empty)
                {
                    _DBOGenerator = new DBOGenerator(_provider, txt_Server.Text, txt_Database.Text);
                }
                else
                {
                    _DBOGenerator = new DBOGenerator(_provider, txt_Server.Text, txt_Database.Text, txt_Username.Text, txt_Password.Text);

                }
            }
            catch (MyException mex)
            {
                MessageBox.Show("Cannot connect to server with following information :\n" + mex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot connect to server with following information :\n" + ex.Message);
            }

            // The wizard moves on only if the field holds a generator after the attempt; an error
            // has already been reported in the message box.
            if (_DBOGenerator != null)
            {
                NextStep(1);
            }

        }

        /// <summary>
        /// Same as the field-based connect, but the whole provider connection string is passed to
        /// the single-argument constructor.
        /// </summary>
        private void btn_Connect2_Click(object sender, System.EventArgs e)
        {

            try
            {
                _DBOGenerator = new DBOGenerator(txt_ConnectionString.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot connect to server with following information :\n" + ex.Message);
            }

            if (_DBOGenerator != null)
            {

                NextStep(1);
            }

        }

        #endregion

        #region Navigation


        /// <summary>
        /// Steps go 0 to 3, and each removes the current page and adds the next one. Step 0 leaves
        /// only Connection. Step 1 refreshes the online/offline labels first. Step 2 fixes the file
        /// extension before the domain map is shown. Step 3 fills the make-files page after it is
        /// added.
        /// </summary>
        private void NextStep(int _step)
        {
            // Mono fails when the page that holds the focus is removed and leaves no page behind
            tc_Main.Focus();
            //hide all the form
            if (_step == 0)
            {
                // Remove does nothing for a page that is not in the control, so this step is
                // harmless if it is called again.
                tc_Main.TabPages.Remove(tb_DomainMap);
                tc_Main.TabPages.Remove(tb_MakeFiles);
                tc_Main.TabPages.Remove(tb_TableDefinition);
            }
            else if (_step == 1)
            {
                this.CheckOnOff();
                tc_Main.TabPages.Remove(tb_Connection);
                tc_Main.TabPages.Add(tb_TableDefinition);
            }
            else if (_step == 2)
            {
                // Must run before generation because the extension chosen here is used to build
                // every file name and to compare old and new names.
                this.GetLanguage();
                tc_Main.TabPages.Remove(tb_TableDefinition);
                tc_Main.TabPages.Add(tb_DomainMap);
            }
            else if (_step == 3)
            {
                tc_Main.TabPages.Remove(tb_DomainMap);
                tc_Main.TabPages.Add(tb_MakeFiles);
                LoadMakeFiles();
            }
        }

        #endregion

        #region Domain  Map

        /// <summary>
        /// All pages are created by the designer, so the wizard starts by stripping them down to
        /// the connection page.
        /// </summary>
        private void frm_Updater_Load(object sender, System.EventArgs e)
        {
            NextStep(0);
        }

        private void tc_Main_Resize(object sender, System.EventArgs e)
        {
            // Keeps the old map grid at half of the page width; pnl_Right is docked Fill, so it
            // takes the other half. For example, a 656-pixel page gives 328 to the left panel.
            pnl_Left.Width = tb_DomainMap.Width / 2;
        }

        /// <summary>
        /// Needs an existing folder and a connected generator. The left list comes from the
        /// configuration, and GetNewDomain returns the new domains and fills the right list through
        /// ref.
        /// </summary>
        private void LoadDomain()
        {
            if (txt_Path.Text == string.Empty || !Directory.Exists(txt_Path.Text))
            {
                MessageBox.Show("Please select a valid path");
                return;
            }

            _domainMapLeft = DBOConfiguration.Instance.DomainMapList;
            _NewDomainList = DomainMapManager.GetNewDomain(_DBOGenerator, _domainMapLeft, ref _domainMapRight);


            DataTable _tableLeft = GetTableFromDomainMapList(_domainMapLeft);
            DataTable _tableRight = GetTableFromDomainMapList(_domainMapRight);
            // Blocking adds and deletes keeps every grid row tied to one domain map; only cells
            // can be edited.
            _tableLeft.DefaultView.AllowNew = false;
            _tableLeft.DefaultView.AllowDelete = false;
            _tableRight.DefaultView.AllowNew = false;
            _tableRight.DefaultView.AllowDelete = false;
            dg_Left.DataSource = _tableLeft.DefaultView;
            dg_Right.DataSource = _tableRight.DefaultView;
        }

        /// <summary>
        /// Transform domainmap list to datatable to display in datagridview
        /// </summary>
        private DataTable GetTableFromDomainMapList(DomainMapList _DomainMapList)
        {
            DataTable _table = new DataTable();
            _table.Columns.Add("Table_Name", typeof(string));
            _table.Columns.Add("Generate_Domain", typeof(bool));
            _table.Columns.Add("Domain_Name", typeof(string));
            _table.Columns.Add("Generate_Domain_Collection", typeof(bool));
            _table.Columns.Add("Domain_Collection_Name", typeof(string));

            string _path = txt_Path.Text;

            foreach (DomainMap map in _DomainMapList)
            {
                BaseTable _baseTable = _DBOGenerator.Tables[map.TableName];
                if (_baseTable == null)
                {
                    continue;
                }
                DataRow _row = _table.NewRow();
                _row["Table_Name"] = map.TableName;
                _row["Generate_Domain"] = !DomainMapManager.IsDomainExist(_path, _NewDomainList, map);
                _row["Domain_Name"] = DBOConfiguration.Instance.GetDomainMapDomainName(_baseTable);
                _row["Generate_Domain_Collection"] = !DomainMapManager.IsDomainCollectionExist(_path, _NewDomainList, map);
                _row["Domain_Collection_Name"] = DBOConfiguration.Instance.GetDomainMapCollectionName(_baseTable);

                _table.Rows.Add(_row);
            }

            // The table name has to match the grid styles' MappingName "Table", otherwise the
            // custom columns are not applied.
            _table.TableName = "Table";
            // Marks every row Unchanged, so later edits in the grid make rows Modified and keep
            // the old name as the Original version; UnUsedOldFileFromOriginalRow depends on this.
            _table.AcceptChanges();
            return _table;
        }

        /// <summary>
        /// old domainmap = domainmaplist-newdomainlist
        /// new domainmap = domainmaplist
        /// </summary>
        private void WriteNewDomainMap()
        {
            // The lists are rebuilt from the grids first so that edited names are what gets
            // concatenated and written.
            UpdateDomainMapFromUI();

            DomainMapList _domainMapList = DomainMapManager.ConcatDomainMapList(_domainMapLeft, _domainMapRight);
            DomainMapManager.WriteDomainMapSetting(_domainMapList);
        }

        /// <summary>
        /// Rebuilds both lists from the grid tables, keeping only the three name columns; Generate
        /// flags are not stored in the map. Each name cell must hold a string for the casts to
        /// succeed.
        /// </summary>
        private void UpdateDomainMapFromUI()
        {
            _domainMapLeft = new DomainMapList();
            DataView _newDomainMapView = (DataView)dg_Left.DataSource;
            DataTable _newDomainMapTable = _newDomainMapView.Table;
            foreach (DataRow _row in _newDomainMapTable.Rows)
            {
                DomainMap _map = new DomainMap();
                _map.TableName = (string)_row["Table_Name"];
                _map.DomainName = (string)_row["Domain_Name"];
                _map.CollectionDomainName = (string)_row["Domain_Collection_Name"];
                _domainMapLeft.Add(_map);
            }

            _domainMapRight = new DomainMapList();
            _newDomainMapView = (DataView)dg_Right.DataSource;
            _newDomainMapTable = _newDomainMapView.Table;
            foreach (DataRow _row in _newDomainMapTable.Rows)
            {
                DomainMap _map = new DomainMap();
                _map.TableName = (string)_row["Table_Name"];
                _map.DomainName = (string)_row["Domain_Name"];
                _map.CollectionDomainName = (string)_row["Domain_Collection_Name"];
                _domainMapRight.Add(_map);
            }
        }

        /// <summary>
        /// Copy keeps the left rows with their states. ImportRow brings the right rows across with
        /// both original and current values and their row state, so edited rows stay Modified in
        /// the result.
        /// </summary>
        public DataTable CombineTable(DataTable _tableLeft, DataTable _tableRight)
        {
            DataTable _result = _tableLeft.Copy();
            foreach (DataRow row in _tableRight.Rows)
            {
                _result.ImportRow(row);
            }

            return _result;
        }

        /// <summary>
        /// Both grids must already be bound to DataViews (set by compare); the combined table is
        /// what generation walks row by row.
        /// </summary>
        public DataTable GetFinalTable()
        {
            DataView _viewLeft = (DataView)dg_Left.DataSource;
            DataTable _tableLeft = _viewLeft.Table;
            DataView _viewRight = (DataView)dg_Right.DataSource;
            DataTable _tableRight = _viewRight.Table;
            DataTable _result = CombineTable(_tableLeft, _tableRight);

            return _result;
        }


        private void btn_Browse_Click(object sender, System.EventArgs e)
        {
            DialogResult _result = fld_Browse.ShowDialog();

            // Cancelling keeps whatever path was already typed.
            if (_result == DialogResult.Cancel)
            {
                return;
            }


            txt_Path.Text = fld_Browse.SelectedPath;
        }

        private void btn_Compare_Click(object sender, System.EventArgs e)
        {
            LoadDomain();
        }

        private void btn_Save_Click(object sender, System.EventArgs e)
        {
            // DataSource is only set by a successful compare, so this check makes compare a
            // precondition for saving.
            if (dg_Left.DataSource == null || !Directory.Exists(txt_Path.Text))
            {
                MessageBox.Show("Please select a valid path and compare first");
                return;
            }
            WriteNewDomainMap();
            NextStep(3);
        }

        #endregion

        #region Make Files
        /// <summary>
        /// The make-files page shows the domain folder read-only; generation still reads txt_Path
        /// directly.
        /// </summary>
        private void LoadMakeFiles()
        {

            txt_DomainPath.Text = txt_Path.Text;

        }

        /// <summary>
        /// For each combined row, a domain and then a collection file are written when their
        /// Generate flag is checked. The counter counts written files, so one row can add 0, 1 or
        /// 2.
        /// </summary>
        private void btn_GenerateFiles_Click(object sender, System.EventArgs e)
        {
            string _path = txt_Path.Text;
            _NameSpace = txt_NameSpace.Text;

            if (_NameSpace == string.Empty)
            {
                MessageBox.Show("Please insert valid namespace");
                return;
            }

            DataTable _result = GetFinalTable();
            rtb_Output.Text = "Active Path : " + _path;
            AddText("");
            AddText("Generating files...");
            int _counter = 0;
            // Order per file: first move aside the file under the row's old name if the user
            // renamed it, then move aside any file already using the new name, then write the new
            // file at that path.
            foreach (DataRow _row in _result.Rows)
            {
                if ((bool)_row["Generate_Domain"])
                {
                    //generate file
                    string _className = (string)_row["Domain_Name"];
                    // Example: Domain_Name "Customer" with C# chosen gives "Customer.cs" joined to
                    // the folder path.
                    string _fileName = _className + _FileExtension;
                    string _fileFullName = Path.Combine(_path, _fileName);
                    UnUsedOldFileFromOriginalRow(_row, "", "Domain_Name", _path, _className);

                    // A non-empty result is the name the existing file was moved to, so the new
                    // file never overwrites it; an empty result means nothing was there.
                    string _newFileName = FileManager.MakeUnUsedIfExist(_path, _fileName);
                    if (_newFileName != string.Empty)
                    {
                        AddText("");
                        AddText(string.Format("Domain File '{0}' already exist, change name to '{1}'", _fileName, _newFileName));
                    }

                    // The table is looked up by the read-only Table_Name column, so renaming a
                    // class never changes which table it wraps.
                    BaseTable _baseTable = _DBOGenerator.Tables[(string)_row["Table_Name"]];
                    GenerateDomain(_baseTable, _className, _fileFullName);

                    AddText(string.Format("Generating domain '{0}' successfully", _fileName));
                    _counter++;
                }

                if ((bool)_row["Generate_Domain_Collection"])
                {
                    //generate file
                    string _className = (string)_row["Domain_Collection_Name"];
                    string _fileName = _className + _FileExtension;
                    string _fileFullName = Path.Combine(_path, _fileName);
                    // The " Collection" text only fills the log message; the column argument picks
                    // which original name to compare.
                    UnUsedOldFileFromOriginalRow(_row, " Collection", "Domain_Collection_Name", _path, _className);

                    string _newFileName = FileManager.MakeUnUsedIfExist(_path, _fileName);
                    if (_newFileName != string.Empty)
                    {
                        AddText("");
                        AddText(string.Format("Domain Collection File '{0}' already exist, change name to '{1}'", _fileName, _newFileName));
                    }

                    BaseTable _baseTable = _DBOGenerator.Tables[(string)_row["Table_Name"]];
                    GenerateDomainCollection(_baseTable, _className, _fileFullName);

                    AddText(string.Format("Generating domain collection '{0}' successfully", _fileName));
                    _counter++;

                }

            }
            AddText("");
            // Zero means every Generate flag was unchecked.
            if (_counter == 0)
            {
                AddText("No file is generated");
            }
            else
            {
                AddText(string.Format("Finish generating {0} file(s)...", _counter));

            }
        }

        /// <summary>
        /// Index 1 writes VB; index 0 and any other value, including no selection, write C#. This
        /// matches GetLanguage's default so the extension and the content agree.
        /// </summary>
        private void GenerateDomain(BaseTable _baseTable, string _className, string _fileFullName)
        {
            ObjectWrapperClassCodeGenerator _codeGenerator = new ObjectWrapperClassCodeGenerator(_baseTable, _NameSpace, _className);
            if (cmb_Language.SelectedIndex == 0)
            {
                _codeGenerator.WriteCSharpFile(_fileFullName);
            }
            else if (cmb_Language.SelectedIndex == 1)
            {
                _codeGenerator.WriteVBFile(_fileFullName);
            }
            else
            {
                _codeGenerator.WriteCSharpFile(_fileFullName);
            }
        }

        /// <summary>
        /// Same language choice as GenerateDomain, using the collection class generator.
        /// </summary>
        private void GenerateDomainCollection(BaseTable _baseTable, string _className, string _fileFullName)
        {
            ObjectWrapperCollectionClassCodeGenerator _codeGenerator = new ObjectWrapperCollectionClassCodeGenerator(_baseTable, _NameSpace, _className);
            if (cmb_Language.SelectedIndex == 0)
            {
                _codeGenerator.WriteCSharpFile(_fileFullName);
            }
            else if (cmb_Language.SelectedIndex == 1)
            {
                _codeGenerator.WriteVBFile(_fileFullName);
            }
            else
            {
                _codeGenerator.WriteCSharpFile(_fileFullName);
            }
        }

        /// <summary>
        /// Only rows edited since AcceptChanges have an Original version that can differ. Example:
        /// a cell changed from "Customer" to "Client" compares "Customer.cs" with "Client.cs";
        /// because they differ, any existing Customer.cs is moved aside before Client.cs is
        /// written.
        /// </summary>
        private void UnUsedOldFileFromOriginalRow(DataRow _row, string _collection, string _column, string _path, string _newName)
        {
            if (_row.RowState != DataRowState.Modified)
            {
                return;
            }
            string _originalOldName = (string)_row[_column, DataRowVersion.Original];
            _newName = _newName + _FileExtension;
            _originalOldName = _originalOldName + _FileExtension;

            // The comparison is made after both names get the extension, so a row edited back to
            // its first value leaves the old file alone.
            if (_newName == _originalOldName)
            {
                return;
            }
            string _newOldFileName = FileManager.MakeUnUsedIfExist(_path, _originalOldName);

            if (_newOldFileName != string.Empty)
            {
                AddText("");
                AddText(string.Format("Old Domain{0} file '{1}' is exist and is rename to '{2}' by user, thus this old file is mark unused and change name to '{3}'",
                     _collection, _originalOldName, _newName, _newOldFileName));
            }
        }

        /// <summary>
        /// Each call starts a new line, so AddText("") gives a blank separator line under the text
        /// already in the box.
        /// </summary>
        private void AddText(string _text)
        {
            rtb_Output.Text = rtb_Output.Text + "\n" + _text;
        }

        /// <summary>
        /// Starts from ".cs" so that an empty language selection still gives an extension; only
        /// index 1 switches to ".vb".
        /// </summary>
        public void GetLanguage()
        {
            _FileExtension = ".cs";
            if (cmb_Language.SelectedIndex == 0)
            {
                _FileExtension = ".cs";
            }
            else if (cmb_Language.SelectedIndex == 1)
            {
                _FileExtension = ".vb";
            }
        }

        #endregion

        #endregion

        #region Fancy Function
        private void frm_Updater_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Fills the outer rounded rectangle in black and then the rectangle inset by one pixel
            // in the light colour, which leaves a one-pixel dark outline. The clip is reset so
            // other drawing is not confined to the shape.
            if (_useFancy)
            {
                Region _region = _roundRectangleLine.Region;
                Region _regionControl = _roundRectangle.Region;

                e.Graphics.SetClip(_region, CombineMode.Replace);
                Brush _whiteBrush = new SolidBrush(Color.FromArgb(255, 255, 225));
                Brush _blackBrush = new SolidBrush(Color.FromArgb(0, 0, 0));
                e.Graphics.FillRectangle(_blackBrush, 0, 0, base.ClientRectangle.Width, base.ClientRectangle.Height);

                e.Graphics.SetClip(_regionControl, CombineMode.Replace);
                e.Graphics.FillRectangle(_whiteBrush, 0, 0, base.ClientRectangle.Width, base.ClientRectangle.Height);

                _whiteBrush.Dispose();
                _blackBrush.Dispose();
                e.Graphics.ResetClip();
            }
        }

        /// <summary>
        /// Rebuilt on every size change because both rectangles are sized from the current form
        /// width and height; the inner one is inset one pixel on each side.
        /// </summary>
        private void SetBox()
        {
            _roundRectangleLine = new RoundRectangle(0, 0, this.Width, this.Height, 20);
            _roundRectangle = new RoundRectangle(1, 1, this.Width - 2, this.Height - 2, 20);

        }



        /// <summary>
        /// Image indices 0 to 2 are the minimize, maximize and close icons; index 3 is the restore
        /// icon, used by pnl_Max_Click.
        /// </summary>
        private void SetPicture()
        {
            pnl_Min.BackgroundImage = imageList1.Images[0];
            pnl_Max.BackgroundImage = imageList1.Images[1];
            pnl_Close.BackgroundImage = imageList1.Images[2];
        }

        private void pnl_Min_Click(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pnl_Max_Click(object sender, System.EventArgs e)
        {
            // Maximize toggling and its icon swap only happen in fancy mode; without it the click
            // does nothing.
            if (_useFancy)
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                    pnl_Max.BackgroundImage = imageList1.Images[3];
                }
                else
                {
                    this.WindowState = FormWindowState.Normal;
                    pnl_Max.BackgroundImage = imageList1.Images[1];
                }
            }
        }

        private void pnl_Close_Click(object sender, System.EventArgs e)
        {
            CallClose();
        }

        private void CallClose()
        {
            this.Close();
            return;
        }

        private void frm_Updater_SizeChanged(object sender, System.EventArgs e)
        {
            if (_useFancy)
            {
                this.SetBox();
            }
        }

        private void frm_Updater_Resize(object sender, System.EventArgs e)
        {
            if (_useFancy)
            {
                this.SetBox();
            }
        }

        #endregion

        /// <summary>
        /// Skips the cache choice and goes straight to the domain map page, leaving the definition
        /// file as it is.
        /// </summary>
        private void btn_Continue_Click(object sender, System.EventArgs e)
        {
            NextStep(2);
        }

        /// <summary>
        /// Toggles the cache. If a readable cache exists, its file is deleted; otherwise the
        /// generator's table definition is serialized into a fresh file. Both paths end on the
        /// domain map page, except a failed serialize, which shows the error and stays on this
        /// page.
        /// </summary>
        private void btn_OnOff_Click(object sender, System.EventArgs e)
        {
            string _fileName = DBOConfiguration.Instance.FileNameTableDefinitionColletion;
            bool _isOffline = IsTableDefinitionOffline();
            if (_isOffline)
            {
                File.Delete(_fileName);
            }
            else
            {
                // Existing files are deleted first because FileMode.CreateNew throws if the file
                // is already there, for example an empty or unreadable cache.
                if (File.Exists(_fileName))
                    File.Delete(_fileName);
                FileStream s = new FileStream(_fileName, FileMode.CreateNew);
                BinaryFormatter f = new BinaryFormatter();

                try
                {
                    f.Serialize(s, _DBOGenerator.TableDefinition);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                finally
                {
                    s.Close();
                }
                MessageBox.Show("Change Read Offline Successfully");
            }
            NextStep(2);
        }

        /// <summary>
        /// The cache counts as offline only if the file exists, is non-empty, and deserializes to a
        /// TableDefinitionCollection. A missing file, a zero-length file or a failed read or cast
        /// all give false.
        /// </summary>
        private bool IsTableDefinitionOffline()
        {
            //check file
            string _fileName = DBOConfiguration.Instance.FileNameTableDefinitionColletion;
            bool _isOffline = false;
            if (File.Exists(_fileName))
            {
                FileStream s = new FileStream(_fileName, FileMode.Open);
                if (s.Length == 0)
                {
                    s.Close();
                    return _isOffline;
                }
                BinaryFormatter f = new BinaryFormatter();

                try
                {
                    TableDefinitionCollection _collection = (TableDefinitionCollection)f.Deserialize(s);
                    s.Close();
                    _isOffline = true;
                }
                catch
                {
                    //do nothing
                }

                // After a successful read the stream is already closed and CanRead is false, so it
                // is closed here only on the failure path.
                if (s.CanRead)
                {
                    s.Close();
                }
            }

            return _isOffline;
        }

        /// <summary>
        /// The label shows the current source, and the button offers the opposite one. For example,
        /// a valid cache shows "Offline" and "Make Read From Online".
        /// </summary>
        private void CheckOnOff()
        {
            bool _isOffline = this.IsTableDefinitionOffline();
            string _curSetting;
            if (_isOffline)
            {
                lb_OnOff.Text = "Offline";
                _curSetting = "Online";
            }
            else
            {
                lb_OnOff.Text = "Online";
                _curSetting = "Offline";
            }

            btn_OnOff.Text = string.Format("Make Read From {0}", _curSetting);
        }

    }
}
