/*
 * Colour or black-and-white picker: both buttons close the dialog with OK, but only the colour
 * button sets Colored, so callers read that flag.
 */
using System;
using System.Windows.Forms;

namespace PdfExpress {
  public partial class Form1 : Form {
    internal bool Colored;
    public Form1() {
      InitializeComponent();
    }

    private void button1_Click(object sender, EventArgs e) {
      Colored = true;
    }

    private void Form1_Load(object sender, EventArgs e) {
      this.Text = Properties.Resources.FormText;
    }
  }
}
