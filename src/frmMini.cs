/*
 * Borderless, always-on-top compact window showing two public labels, tBox_Server and
 * tBox_NowGame, that other code fills in. It registers itself in ctVar.formMini. Its button saves
 * the position, clears ctVar.bln_MiniMode and closes, and closing shows ctVar.formMain again. With
 * no title bar, the mouse handlers let a left-button drag move it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Diablo_III_Room_Number_Viewer
{
    public class frmMini : Form
    {
        private Label lab_Server;
        private Label lab_NowGame;
        private TableLayoutPanel tLayoutPanel_Mini;
        private Button btn_Main;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The form owns this pen, so it is released with the form's components.
                penBorder.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 設計工具支援所需的方法 - 不要使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMini));
            this.lab_Server = new System.Windows.Forms.Label();
            this.lab_NowGame = new System.Windows.Forms.Label();
            this.tBox_Server = new System.Windows.Forms.Label();
            this.tBox_NowGame = new System.Windows.Forms.Label();
            this.tLayoutPanel_Mini = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Main = new System.Windows.Forms.Button();
            this.tLayoutPanel_Mini.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_Server
            // 
            this.lab_Server.BackColor = System.Drawing.Color.Yellow;
            this.lab_Server.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Server.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Server.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Server.Location = new System.Drawing.Point(0, 0);
            this.lab_Server.Margin = new System.Windows.Forms.Padding(0);
            this.lab_Server.Name = "lab_Server";
            this.lab_Server.Size = new System.Drawing.Size(87, 25);
            this.lab_Server.TabIndex = 0;
            this.lab_Server.Text = "伺服器";
            this.lab_Server.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_NowGame
            // 
            this.lab_NowGame.BackColor = System.Drawing.Color.Yellow;
            this.lab_NowGame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_NowGame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_NowGame.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_NowGame.Location = new System.Drawing.Point(180, 0);
            this.lab_NowGame.Margin = new System.Windows.Forms.Padding(0);
            this.lab_NowGame.Name = "lab_NowGame";
            this.lab_NowGame.Size = new System.Drawing.Size(87, 25);
            this.lab_NowGame.TabIndex = 0;
            this.lab_NowGame.Text = "目前房號";
            this.lab_NowGame.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBox_Server
            // 
            this.tBox_Server.BackColor = System.Drawing.Color.White;
            this.tBox_Server.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tBox_Server.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBox_Server.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tBox_Server.Location = new System.Drawing.Point(90, 0);
            this.tBox_Server.Margin = new System.Windows.Forms.Padding(0);
            this.tBox_Server.Name = "tBox_Server";
            this.tBox_Server.Size = new System.Drawing.Size(87, 25);
            this.tBox_Server.TabIndex = 0;
            this.tBox_Server.Text = "-";
            this.tBox_Server.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBox_NowGame
            // 
            this.tBox_NowGame.BackColor = System.Drawing.Color.White;
            this.tBox_NowGame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tBox_NowGame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBox_NowGame.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tBox_NowGame.Location = new System.Drawing.Point(270, 0);
            this.tBox_NowGame.Margin = new System.Windows.Forms.Padding(0);
            this.tBox_NowGame.Name = "tBox_NowGame";
            this.tBox_NowGame.Size = new System.Drawing.Size(90, 25);
            this.tBox_NowGame.TabIndex = 0;
            this.tBox_NowGame.Text = "-";
            this.tBox_NowGame.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tLayoutPanel_Mini
            // 
            this.tLayoutPanel_Mini.ColumnCount = 7;
            this.tLayoutPanel_Mini.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tLayoutPanel_Mini.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tLayoutPanel_Mini.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tLayoutPanel_Mini.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tLayoutPanel_Mini.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tLayoutPanel_Mini.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tLayoutPanel_Mini.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tLayoutPanel_Mini.Controls.Add(this.lab_Server, 0, 0);
            this.tLayoutPanel_Mini.Controls.Add(this.tBox_NowGame, 6, 0);
            this.tLayoutPanel_Mini.Controls.Add(this.lab_NowGame, 4, 0);
            this.tLayoutPanel_Mini.Controls.Add(this.tBox_Server, 2, 0);
            this.tLayoutPanel_Mini.Location = new System.Drawing.Point(9, 9);
            this.tLayoutPanel_Mini.Margin = new System.Windows.Forms.Padding(0);
            this.tLayoutPanel_Mini.Name = "tLayoutPanel_Mini";
            this.tLayoutPanel_Mini.RowCount = 1;
            this.tLayoutPanel_Mini.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLayoutPanel_Mini.Size = new System.Drawing.Size(360, 25);
            this.tLayoutPanel_Mini.TabIndex = 1;
            // 
            // btn_Main
            // 
            this.btn_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Main.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_Main.Location = new System.Drawing.Point(385, 9);
            this.btn_Main.Name = "btn_Main";
            this.btn_Main.Size = new System.Drawing.Size(49, 25);
            this.btn_Main.TabIndex = 4;
            this.btn_Main.TabStop = false;
            this.btn_Main.Tag = "0";
            this.btn_Main.Text = "完整";
            this.btn_Main.UseVisualStyleBackColor = true;
            this.btn_Main.Click += new System.EventHandler(this.btn_Main_Click);
            // 
            // frmMini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(446, 43);
            this.Controls.Add(this.btn_Main);
            this.Controls.Add(this.tLayoutPanel_Mini);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMini";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Diablo III IP房號檢視器 - 精簡模式";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMini_FormClosing);
            this.Shown += new System.EventHandler(this.frmMini_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMini_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMini_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMini_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmMini_MouseUp);
            this.tLayoutPanel_Mini.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        public Label tBox_Server;
        public Label tBox_NowGame;

        private Pen penBorder = new Pen(Color.Black, 2);

        /// <summary>
        /// Cursor offset inside the form at the left press; pressed at (10,5) then moved to (14,5),
        /// the form shifts 4 px right.
        /// </summary>
        private int curr_x = 0;
        private int curr_y = 0;
        private bool isWndMove = false;

        public frmMini()
        {
            InitializeComponent();
            ctVar.formMini = this;
        }

        private void frmMini_FormClosing(object sender, FormClosingEventArgs e)
        {
            ctVar.formMain.Show();
        }

        private void frmMini_Paint(object sender, PaintEventArgs e)
        {
            // Inset so the 2 px pen stays inside the client area: 446x43 gives a 442x39 rectangle
            // at (2,2).
            e.Graphics.DrawRectangle(penBorder, 2, 2, ClientRectangle.Width - 4, ClientRectangle.Height - 4);
        }

        private void btn_Main_Click(object sender, EventArgs e)
        {
            ctVar.pntMini = this.Location;
            ctVar.bln_MiniMode = false;
            this.Close();
        }

        private void frmMini_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                curr_x = e.X;
                curr_y = e.Y;
                isWndMove = true;
            }
        }

        private void frmMini_MouseMove(object sender, MouseEventArgs e)
        {
            if (isWndMove)
            {
                this.Location = new Point(this.Left + e.X - curr_x, this.Top + e.Y - curr_y);
            }
        }

        private void frmMini_MouseUp(object sender, MouseEventArgs e)
        {
            isWndMove = false;
        }

        private void frmMini_Shown(object sender, EventArgs e)
        {
            // An empty Point means nothing was saved, so CenterScreen placement is kept.
            if(ctVar.pntMini != new Point())
            {
                this.Location = ctVar.pntMini;
            }
        }
    }
}
