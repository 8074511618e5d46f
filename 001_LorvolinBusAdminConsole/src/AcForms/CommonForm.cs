using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	///     管理コンソールの各画面の基底フォーム。
	/// </summary>
	public class CommonForm : Form
	{
	}
}
