namespace VELRINIX
{
    public partial class FBSPRON0220 : VELRINIXExForm
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private System.Windows.Forms.Panel pnlDisplayList;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblNameKana;
        private System.Windows.Forms.TextBox txtNameKana;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmail2;
        private System.Windows.Forms.TextBox txtEmail2;
        private System.Windows.Forms.Label lblEmail3;
        private System.Windows.Forms.TextBox txtEmail3;
        private System.Windows.Forms.Label lblGroup;
        private FBSPRON0220_Grid grdGroup;
        private System.Windows.Forms.Label lblAddGroup;
        private System.Windows.Forms.TextBox txtAddGroup;
        private FBSPROP0050_ImageButton btnAddGroup;
        private VELRINIXPictureBox imgRequired1;
        private VELRINIXPictureBox imgRequired2;
        private System.Windows.Forms.Label lblSupplement1;
        private System.Windows.Forms.Label lblSupplement2;
        private System.Windows.Forms.Label lblSupplement3;
        private System.Windows.Forms.Label lblSupplement4;
        private FBSPROP0050_ImageButton btnClose;
        private FBSPROP0050_ImageButton btnAdd;
    }
}
