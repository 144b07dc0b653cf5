namespace WindowsApplication1
{
	public partial class frmSetting : System.Windows.Forms.Form
	{
	}
}
