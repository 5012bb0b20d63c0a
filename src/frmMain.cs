/*
 * Holds the full-mode window, which stores itself in ctVar.formMain when constructed. Its single
 * button turns on the shared mini-mode flag, hides this window and shows a new frmMini.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Diablo_III_Room_Number_Viewer
{
    public class frmMain : Form
    {
        private Button btn_Mini;

        private void InitializeComponent()
        {
            this.btn_Mini = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Mini
            // 
            this.btn_Mini.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btn_Mini.Location = new System.Drawing.Point(12, 12);
            this.btn_Mini.Name = "btn_Mini";
            this.btn_Mini.Size = new System.Drawing.Size(49, 25);
            this.btn_Mini.TabIndex = 0;
            this.btn_Mini.Text = "精簡";
            this.btn_Mini.UseVisualStyleBackColor = true;
            this.btn_Mini.Click += new System.EventHandler(this.btn_Mini_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 120);
            this.Controls.Add(this.btn_Mini);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "完整模式";
            this.ResumeLayout(false);

        }

        public frmMain()
        {
            InitializeComponent();
            ctVar.formMain = this;
        }

        private void btn_Mini_Click(object sender, EventArgs e)
        {
            ctVar.bln_MiniMode = true;
            this.Hide();
            new frmMini().Show();
        }
    }
}
