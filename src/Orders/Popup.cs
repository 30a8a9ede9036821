/*
 * A borderless topmost window, kept off the taskbar and placed by the caller, filled by a
 * read-only scrolling text box whose whole text setText replaces.
 */
using System.Windows.Forms;

namespace RaldeVik.Orders
{
    // The grid's hover note: a borderless window with a scrollable text.
    public class Popup : Form
    {
        public Popup()
        {
            InitializeComponent();
        }

        public void setText(string text)
        {
            tbText.Text = text;
        }

        private void InitializeComponent()
        {
            this.tbText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbText
            // 
            this.tbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbText.Multiline = true;
            this.tbText.ReadOnly = true;
            this.tbText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // Popup
            // 
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.tbText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbText;
    }
}
