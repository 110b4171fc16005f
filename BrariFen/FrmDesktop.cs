/*
 * Edits display settings held in static fields of Global: menu, shortcut menu, reader count
 * display, and a desktop theme switch with solid (0) or picture (1) style. Load copies the fields
 * into the controls, and each control's change handler writes its value straight back to Global.
 * The values are saved with Global.iniFile_write when the form is left or closed, and
 * Global.bSetting is set on Load and cleared at that point.
 */
using System;
using System.Windows.Forms;

namespace BrariFen
{
    public partial class FrmDesktop : Form
    {
        public FrmDesktop()
        {
            InitializeComponent();
        }
        private void FrmDesktop_Load(object sender, EventArgs e)
        {
            cb_menu.Checked = Global.bMenu;
            cb_icon.Checked = Global.bMenuIcon;
            cb_desk.Checked = Global.bMainImage;
            cb_dkq.Checked = Global.bDKQshow;
            // Setting Checked above fires the change handlers, which write the same values back to
            // Global. Any cMainImage other than 0 selects the picture theme.
            if (cb_desk.Checked)
            {
                rb_desk1.Checked = false;
                rb_desk2.Checked = false;
                gb_desk.Enabled = true;
                if (Global.cMainImage == 0) rb_desk1.Checked = true;
                else rb_desk2.Checked = true;
            }
            else
            {
                gb_desk.Enabled = false;
            }
            Global.bSetting = true;
        }

        private void cb_menu_CheckedChanged(object sender, EventArgs e)
        {
            Global.bMenu = cb_menu.Checked;
        }

        private void cb_icon_CheckedChanged(object sender, EventArgs e)
        {
            Global.bMenuIcon = cb_icon.Checked;
        }

        private void cb_dkq_CheckedChanged(object sender, EventArgs e)
        {
            Global.bDKQshow = cb_dkq.Checked;
        }

        /// <summary>
        /// Disabling the theme group leaves the stored cMainImage as it was.
        /// </summary>
        private void cb_desk_CheckedChanged(object sender, EventArgs e)
        {
            Global.bMainImage = cb_desk.Checked;
            if (cb_desk.Checked)
            {
                gb_desk.Enabled = true;
            }
            else
            {
                gb_desk.Enabled = false;
            }
        }

        private void rb_desk1_CheckedChanged(object sender, EventArgs e)
        {
            Global.cMainImage = 0;
        }

        private void rb_desk2_CheckedChanged(object sender, EventArgs e)
        {
            Global.cMainImage = 1;
        }

        /// <summary>
        /// Wired to both Leave and FormClosed, and the close button also calls it directly, so
        /// closing with that button writes the ini file twice.
        /// </summary>
        private void FrmDesktop_Leave(object sender, EventArgs e)
        {
            Global.iniFile_write();
            Global.bSetting = false;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {            
            FrmDesktop_Leave(sender,e);
            this.Close();            
        }
    }
}
