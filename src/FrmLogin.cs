namespace WindowsApplication1
{
	public partial class FrmLogin : System.Windows.Forms.Form
	{
	}
}
