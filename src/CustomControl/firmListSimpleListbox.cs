using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using GstBilling.DbClass;
using GstBilling.AppClass;
namespace GstBilling.CustomControl
{
    /// <summary>
    /// A ListBox that loads names through BNAME.get_Bname_By_Mid when it is constructed. It binds
    /// them with N_NAME as the display text and ID as the value, then sets its font and colour and
    /// clears the selection. The components container is used only so that Dispose can release it.
    /// </summary>
    public class firmListSimpleListbox: ListBox 
    {
        BNAME objBname;
        private IContainer components;
        public firmListSimpleListbox()
        {
            InitializeComponent();
            // objBname must exist before fillListBox runs, because that method reads through it.
            objBname = new BNAME();
            fillListBox();
            setFontAndColor();             
            // Binding a data source selects the first item, so the list would otherwise start with
            // an entry chosen.
            ClearSelected();
        }
        private void setFontAndColor()
        {
            this.Font= new Font("Verdana", 10.5f);
            this.BackColor = Color.LightYellow;
        }
        private void fillListBox()
        {
          DataTable dt=objBname.get_Bname_By_Mid();
          // An empty table leaves the list unbound and empty.
          if (dt.Rows.Count > 0)
          {
              this.Show();
              this.DataSource = dt;
              this.DisplayMember = "N_NAME";
              this.ValueMember = "ID";
          }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
